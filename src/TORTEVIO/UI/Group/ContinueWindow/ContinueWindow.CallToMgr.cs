/*
 * auto generated ( date: 11-9-2021 / random: 63926 )
 */
using System;
using UnityEngine;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;
namespace TORTEVIO.UI.Group.ContinueWindow
{
	
	using Group = TORTEVIO.UI.K.Group;
	using Enum = TORTEVIO.UI.Group.GroupAutoGen.Enum;


	using Event_MgrTest1 = TORTEVIO.UI.Group.ContinueWindow.CallToMgrInner.MgrCallTest1;
	using Event_MgrTest2 = TORTEVIO.UI.Group.ContinueWindow.CallToMgrInner.MgrCallTest2;

	
    /// <summary>
    /// Static senders that queue calls from this window onto the UI manager's FromGroups buffers.
    /// </summary>
    public sealed class CallToMgr
	{
		#region [external method]
		/// <summary>
		/// MgrCallTest1 Method
		/// </summary>
		/// <param name="Val1"> Val1 </param>
		/// <param name="Val3"> Val3 </param>
		/// <param name="Val2"> Val2 </param>
		/// <param name="Val4"> Val4 </param>
		/// <param name="Flot5"> Flot5 </param>
		public static void MgrCallTest1(bool Val1, bool Val3, int Val2, string Val4, float Flot5)
		{
			IUIVVMgr uivvMgr = IUIVVMgr.GetMgr();
			// Picks one of two buffers by the parity of the next frame. For example, frame 7 gives
			// (7+1)%2 = 0, so the call lands in the buffer for frame 8.
			int fromGroupLen = UnityEngine.Time.frameCount + 1;
			fromGroupLen %= 2;
			FromGroup fromGroup = uivvMgr.FromGroups[fromGroupLen];
			// The header carries the group index and the call id: 0 for MgrCallTest1 and 1 for
			// MgrCallTest2. The arguments follow in the order they are added, and the reader must
			// consume them in that same order.
			fromGroup.AddFromGroupHeader( Enum.Group.EnumToIndex(Group.ContinueWindow), 0 );
			fromGroup.AddExternCall(Val1);
			// Val3 is added before Val2, following the parameter order rather than the numbering
			// in the names. This matches the field order in CallToMgrInner.MgrCallTest1.
			fromGroup.AddExternCall(Val3);
			fromGroup.AddExternCall(Val2);
			fromGroup.AddExternCall(Val4);
			fromGroup.AddExternCall(Flot5);
		}
		#endregion
		#region [external method]
		/// <summary>
		/// MgrCallTest2 Method
		/// </summary>
		/// <param name="Int1"> Int1 </param>
		public static void MgrCallTest2(int Int1)
		{
			IUIVVMgr uivvMgr = IUIVVMgr.GetMgr();
			int fromGroupLen = UnityEngine.Time.frameCount + 1;
			fromGroupLen %= 2;
			FromGroup fromGroup = uivvMgr.FromGroups[fromGroupLen];
			fromGroup.AddFromGroupHeader( Enum.Group.EnumToIndex(Group.ContinueWindow), 1 );
			fromGroup.AddExternCall(Int1);
		}
		#endregion
	}
}
