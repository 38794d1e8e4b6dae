/*
 * Lists two Android payment stores between None and End: GooglePlay is 1, NaverAppStore is 2 and
 * End is 3.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.App.K {
    public enum AOSPayment
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        GooglePlay,
        NaverAppStore,
        End
    }
}
