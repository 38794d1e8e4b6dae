/*
 * Each static method writes one call into the manager's FromGroups buffer chosen by (frameCount +
 * 1) % 2. The call is a header with the GameStartEnd group index and an ordinal, 0 for GameOverEnd
 * or 1 for StartEnd, followed by the bool argument.
 */
using System;
namespace TORTEVIO.UI.Group.GameStartEnd{
	public sealed class CallToMgr{
		public static void GameOverEnd(bool play){
			IUIVVMgr mgr=IUIVVMgr.GetMgr();
			int fromGroupsIndex=(UnityEngine.Time.frameCount+1)%2;
			FromGroup fromGroup=mgr.FromGroups[fromGroupsIndex];
			fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.GameStartEnd),(int)0);
			fromGroup.AddExternCall(play);
		}
		public static void StartEnd(bool play){
			IUIVVMgr mgr=IUIVVMgr.GetMgr();
			int fromGroupsIndex=(UnityEngine.Time.frameCount+1)%2;
			FromGroup fromGroup=mgr.FromGroups[fromGroupsIndex];
			fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.GameStartEnd),(int)1);
			fromGroup.AddExternCall(play);
		}
	}
}
