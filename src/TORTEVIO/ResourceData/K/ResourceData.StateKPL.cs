/*
 * Lists three states with no None member, so Active is zero and the default value.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.ResourceData.K {
    public enum State
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        Active,
        Hidden,
        Delete
    }
}
