/*
 * Lists seven two-letter country codes in alphabetical order between None and End, so End is 8.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.App.K {
    public enum Contry
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        CH,
        DE,
        FR,
        JP,
        KR,
        TW,
        US,
        End
    }
}
