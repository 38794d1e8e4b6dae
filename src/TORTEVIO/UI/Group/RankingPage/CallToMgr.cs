/*
 * Sends the ranking page's requests to the UI manager by writing a call record into one of the
 * manager's two FromGroups buffers. Each method first writes a header naming the RankingPage group
 * and the method's extern key, then appends its int arguments in parameter order.
 */
using UnityEngine;
using S;
using TORTEVIO;
using TORTEVIO.R.K;
using TORTEVIO.UI;
using TORTEVIO.UI.K;
using TORTEVIO.VVAttribute.T;
using Enum = TORTEVIO.UI.Enum;

namespace TORTEVIO.UI.Group.RankingPage
{
    /// <summary>
    ///  マネージャーを呼び出す専用のクラス
    /// </summary>
    [UIGroupCallToMgr((int)GroupKeys.End)]
    public sealed class CallToMgr
    {
        ////////////////////////////////
        ///
        /// Extern的にマネージャーに値渡し
        ///
        ////////////////////////////////
        [UIGroupCallToMgrExternKeys(0)]
        public static void CloseRankingPage(int Int1)
        {
            var mgr = IUIVVMgr.GetMgr();
            // The buffer is picked by the parity of the next frame: frame 10 writes to index 1,
            // and frame 11 writes to index 0.
            int i = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup fromGroup = mgr.FromGroups[i];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.RankingPage), 0);

            fromGroup.AddExternCall(Int1);
        }
        [UIGroupCallToMgrExternKeys(1)]
        public static void GetRanking(int RankingType, int ViewType)
        {
            var mgr = IUIVVMgr.GetMgr();
            int i = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup fromGroup = mgr.FromGroups[i];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.RankingPage), 1);

            fromGroup.AddExternCall(RankingType);
            fromGroup.AddExternCall(ViewType);
        }
    }
}
