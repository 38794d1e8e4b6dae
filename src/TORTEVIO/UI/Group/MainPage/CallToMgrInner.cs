/*
 * Holds one struct per MainPage manager call (game banner click, menu button click and review
 * banner view), each carrying that call's single int argument.
 */
namespace TORTEVIO.UI.Group.MainPage
{
    public class CallToMgrInner
    {
        public struct GameBannerClick
        {
            public int GameType;
        }

        public struct MenuButtonClick
        {
            public int MenuType;
        }

        public struct ReviewBannerView
        {
            public int NoValue;
        }

    }
}
