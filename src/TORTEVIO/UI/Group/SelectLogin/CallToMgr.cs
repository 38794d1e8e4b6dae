/*
 * Queues clicks from the login screen for the UI manager through the next-frame buffer,
 * (frameCount + 1) % 2. The header's second argument is 0 for close and 1 for login, and the
 * argument follows it.
 */
using System;
using UnityEngine;
using TORTEVIO.UnityShare;

namespace TORTEVIO.UI.Group.SelectLogin
{
    public sealed class CallToMgr
    {
        public static void CloseButtonClick(int Int1)
        {
            var mgr = IUIVVMgr.GetMgr();
            int fromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var fromGroup = mgr.FromGroups[fromGroupIndex];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(global::TORTEVIO.UI.K.Group.SelectLogin), 0);
            fromGroup.AddExternCall(Int1);
        }

        public static void LoginButtonClick(bool IsGuest)
        {
            var mgr = IUIVVMgr.GetMgr();
            int fromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var fromGroup = mgr.FromGroups[fromGroupIndex];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(global::TORTEVIO.UI.K.Group.SelectLogin), 1);
            // IsGuest is queued as a bool, true for the guest button.
            fromGroup.AddExternCall(IsGuest);
        }
    }
}
