/*
 * Queues the loading panel's two events to the UI manager in the same form as the other groups: a
 * header with the LoadingPanel group index and a call number (0 for LoadingComplete, 1 for
 * LoginButtonClick), followed by the single int argument, written into the FromGroups entry chosen
 * by frame parity.
 */
using UnityEngine;

namespace TORTEVIO.UI.Group.LoadingPanel
{
    public sealed class CallToMgr
    {
        public static void LoadingComplete(int Int1)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            FromGroup.AddFromGroupHeader((TORTEVIO.UI.Enum.Group.EnumToIndex(UI.K.Group.LoadingPanel)), 0);
            FromGroup.AddExternCall(Int1);
        }
        public static void LoginButtonClick(int Int1)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            FromGroup.AddFromGroupHeader((TORTEVIO.UI.Enum.Group.EnumToIndex(UI.K.Group.LoadingPanel)), 1);
            FromGroup.AddExternCall(Int1);
        }
    }
}
