/*
 * Lists two stores after None: GooglePlay at 1 and AppStore at 2.
 */
namespace TORTEVIO.Server
{
    public enum PurchaseStore
    {
        None,
        GooglePlay,
        AppStore
    }
}
