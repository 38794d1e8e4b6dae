/*
 * Queues a popup button result for the UI manager. Each method picks one of the manager's two
 * FromGroups by frame parity, writes a header for the PopupWindow group with 0 for cancel or 1 for
 * OK, and then appends the popup type.
 */
using TORTEVIO.App;
using TORTEVIO.UI.Group.PopupWindow;
using TORTEVIO.UnityShare;
using TORTEVIO.VVAttribute.T;

namespace TORTEVIO.UI.Group.PopupWindow
{
    public sealed class CallToMgr
    {
        #region Extern Method

        public static void PopupCancelButton(int PopupType)
        {
            IUIVVMgr mgr = IUIVVMgr.GetMgr();

            // (frameCount + 1) % 2 picks the slot whose parity is opposite to the current frame.
            // For example, frame 10 gives index 1 and frame 11 gives index 0.
            int index = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup fromGroup = mgr.FromGroups[index];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.PopupWindow), 0);
            fromGroup.AddExternCall(PopupType);
        }

        public static void PopupOKButton(int PopupType)
        {
            IUIVVMgr mgr = IUIVVMgr.GetMgr();
      
            int index = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup fromGroup = mgr.FromGroups[index];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.PopupWindow), 1);
            fromGroup.AddExternCall(PopupType);
        }
        #endregion
    }
}
