/*
 * Lists two supported languages, KR at 1 and US at 2, between None and End.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Option {
    public enum SupportLanguge
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        KR,
        US,
        End
    }
}
