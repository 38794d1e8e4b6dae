/*
 * Lists two keys, Root at 1 and Test at 2, between None and End at 3.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.UI.Group.ContinueWindow {
    public enum GroupKeys
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Root,
        Test,
        End,
    }
}
