/*
 * Queues select-country window events for the UI manager. Each method picks one of two FromGroup
 * buffers by frame parity, writes a header with this group's index and an event number (0 or 1),
 * then appends its argument.
 */
using UnityEngine;
using TORTEVIO.UnityShare;
using TORTEVIO.UI;
using TORTEVIO.UI.K;
using TORTEVIO.UI.Controls;

#pragma warning disable CS1591

namespace TORTEVIO.UI.Group.SelectCountryWindow
{
	public sealed class CallToMgr
	{
		public static void EqualCountry(bool Bool1)
		{
			IUIVVMgr uiVVMgr = IUIVVMgr.GetMgr();
			// Parity of the next frame number: on frame 10, (10+1) % 2 gives 1, so the call lands
			// in FromGroups[1]; on frame 11 it lands in FromGroups[0].
			int index = (UnityEngine.Time.frameCount+1) % 2;
			FromGroup fromGroup = uiVVMgr.FromGroups[index] ;
			fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.SelectCountryWindow), 0);
			fromGroup.AddExternCall(Bool1);
		}

		public static void SelectButtonClick(int Int1)
		{
			IUIVVMgr uiVVMgr = IUIVVMgr.GetMgr();
			int index = (UnityEngine.Time.frameCount+1) % 2;
			FromGroup fromGroup = uiVVMgr.FromGroups[index] ;
			fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.SelectCountryWindow), 1);
			fromGroup.AddExternCall(Int1);
		}
	}
}
