/*
 * Lists two build configurations, Debug at 1 and Release at 2, between None and End.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.App.K {
    public enum Composition
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Debug,
        Release,
        End
    }
}
