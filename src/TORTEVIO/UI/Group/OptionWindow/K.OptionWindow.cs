/*
 * Queues option-window button events into one of the manager's two buffers, chosen by frame
 * parity. Each static method writes a header with this window's group index and a call id (0 for
 * close, 1 for menu), then appends the argument.
 */
using System;
using TORTEVIO.UI.K;

// ReSharper disable once CheckNamespace
namespace TORTEVIO.UI.Group.OptionWindow
{
    public sealed class CallToMgr
    {
        public CallToMgr() { }
        public static void OptionCloseButtonClick(bool isExit)
        {
            var uiMgr = IUIVVMgr.GetMgr();
            // Adding one before taking the remainder alternates the buffer every frame. For
            // example, frame 10 gives 11 % 2 = 1 and frame 11 gives 0.
            var curIndex = (UnityEngine.Time.frameCount + 1) % 2; 
            var fromGroup = uiMgr.FromGroups[curIndex];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.OptionWindow), 0);
            fromGroup.AddExternCall(isExit);
        }
        public static void OptionMenuButtonClick(int OptionMenuType)
        {
            var uiMgr = IUIVVMgr.GetMgr();
            var curIndex = (UnityEngine.Time.frameCount + 1) % 2; 
            var fromGroup = uiMgr.FromGroups[curIndex];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.OptionWindow), 1);
            fromGroup.AddExternCall(OptionMenuType);
        }
    }
}
