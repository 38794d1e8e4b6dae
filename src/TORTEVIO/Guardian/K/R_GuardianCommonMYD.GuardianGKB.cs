/*
 * Lists three guardians by Korean name between None and End: 시구룬 is 1, 루시퍼 is 3 and End is 4.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Guardian.K {
    public enum Guardian
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        시구룬,
        루시드,
        루시퍼,
        End
    }
}
