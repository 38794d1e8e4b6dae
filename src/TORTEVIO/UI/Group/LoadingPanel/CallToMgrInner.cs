/*
 * Holds one struct per LoadingPanel manager call, each carrying the single int argument that call
 * writes.
 */
namespace TORTEVIO.UI.Group.LoadingPanel
{
    public class CallToMgrInner
    {
        public struct LoadingComplete
        {
            public int Int1;
        }

        public struct LoginButtonClick
        {
            public int Int1;
        }

    }
}
