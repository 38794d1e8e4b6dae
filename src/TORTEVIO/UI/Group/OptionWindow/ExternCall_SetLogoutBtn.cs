/*
 * Declares the SetLogoutBtn slot; SetLogoutBtn invokes whichever System.Action is currently stored
 * there.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.OptionWindow
{
	public static partial class ExternCall
	{
		public static System.Action s_SetLogoutBtn;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void SetLogoutBtn()
		{
			s_SetLogoutBtn();
		}
	} 
}
