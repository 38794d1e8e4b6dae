/*
 * Queues clicks from the game-selection screen for the UI manager. Each method writes a group
 * header, then its int argument. The header's second argument is 0 for close and 1 for game start.
 */
using UnityEngine;
using TORTEVIO.UnityShare;

namespace TORTEVIO.UI.Group.SelectGame
{
    public sealed class CallToMgr
    {
        public static void CloseButtonClick(int Int1)
        {
            var mgr = IUIVVMgr.GetMgr();
            // (frameCount + 1) % 2 picks the buffer for the next frame's parity, so at frame 10
            // this is FromGroups[1].
            int fromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var fromGroup = mgr.FromGroups[fromGroupIndex];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(global::TORTEVIO.UI.K.Group.SelectGame), 0);
            fromGroup.AddExternCall(Int1);
        }

        public static void GameStartButtonClick(int Int1)
        {
            var mgr = IUIVVMgr.GetMgr();
            int fromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var fromGroup = mgr.FromGroups[fromGroupIndex];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(global::TORTEVIO.UI.K.Group.SelectGame), 1);
            fromGroup.AddExternCall(Int1);
        }
    }
}
