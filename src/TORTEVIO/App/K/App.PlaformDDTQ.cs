/*
 * Lists run-time platforms between None and End; Unknown is a separate member at 1, apart from
 * None at 0.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.App.K {
    public enum Plaform
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Unknown,
        Editor,
        Android,
        IOS,
        End
    }
}
