/*
 * Declares two plain int payload structs: one carries a single value, the other carries a ranking
 * type and a view type.
 */
using TORTEVIO.App;
using TORTEVIO.UI.Group.PopupWindow;
using TORTEVIO.UnityShare;
using TORTEVIO.VVAttribute.T;
using UI;

namespace TORTEVIO.UI.Group.RankingPage 
{
    public class CallToMgrInner
    {
        public struct CloseRankingPage
        {
            public int Int1;
        }

        public struct GetRanking
        {
            public int RankingType;
            public int ViewType;
        }
    }
}
