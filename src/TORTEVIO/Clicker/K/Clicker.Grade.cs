/*
 * Ranks four grades from Normal at 1 to Platinum at 4, between None and End at 5.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Clicker.K {
    public enum Grade
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Normal,
        Silver,
        Gold,
        Platinum,
        End
    }
}
