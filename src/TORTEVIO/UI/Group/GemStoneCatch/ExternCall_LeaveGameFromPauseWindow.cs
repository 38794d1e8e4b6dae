/*
 * Declares the LeaveGameFromPauseWindow slot; the wrapper of the same name invokes whichever
 * System.Action is currently stored.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.GemStoneCatch
{
	public static partial class ExternCall
	{
		public static System.Action s_LeaveGameFromPauseWindow;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void LeaveGameFromPauseWindow()
		{
			s_LeaveGameFromPauseWindow();
		}
	} 
}
