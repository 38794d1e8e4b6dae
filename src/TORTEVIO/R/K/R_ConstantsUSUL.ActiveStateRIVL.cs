/*
 * Lists two states with Disable first, so zero and the default value both mean Disable.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum ActiveState
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        Disable,
        Enable
    }
}
