/*
 * Lists two members, MgrCallTest1 at zero and MgrCallTest2 at one. There is no None member, so the
 * default value is MgrCallTest1.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.UI.Group.ContinueWindow.FromGroupInner {
    public enum Kind
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        MgrCallTest1,
        MgrCallTest2,
    }
}
