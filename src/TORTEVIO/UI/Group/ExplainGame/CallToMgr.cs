/*
 * Each static method queues one call for the UI manager. It picks one of the manager's two
 * FromGroups buffers by frame parity, then writes a header holding the ExplainGame group index and
 * an ordinal: 0 for BuyButton, 1 for CloseButtonClick, 2 for ViewAdsButton. Last, it appends the
 * single int argument.
 */
using System;
namespace TORTEVIO.UI.Group.ExplainGame{
	public sealed class CallToMgr{
		public static void BuyButton(int StoreItemType){
			IUIVVMgr mgr=IUIVVMgr.GetMgr();
			// On frame 10 the index is 11 % 2 = 1, and on frame 11 it is 12 % 2 = 0, so calls made
			// on consecutive frames go to alternating buffers.
			int fromGroupsIndex=(UnityEngine.Time.frameCount+1)%2;
			FromGroup fromGroup=mgr.FromGroups[fromGroupsIndex];
			fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ExplainGame),(int)0);
			fromGroup.AddExternCall(StoreItemType);
		}
		public static void CloseButtonClick(int NoValue){
			IUIVVMgr mgr=IUIVVMgr.GetMgr();
			int fromGroupsIndex=(UnityEngine.Time.frameCount+1)%2;
			FromGroup fromGroup=mgr.FromGroups[fromGroupsIndex];
			fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ExplainGame),(int)1);
			fromGroup.AddExternCall(NoValue);
		}
		public static void ViewAdsButton(int NoValue){
			IUIVVMgr mgr=IUIVVMgr.GetMgr();
			int fromGroupsIndex=(UnityEngine.Time.frameCount+1)%2;
			FromGroup fromGroup=mgr.FromGroups[fromGroupsIndex];
			fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ExplainGame),(int)2);
			fromGroup.AddExternCall(NoValue);
		}
	}
}
