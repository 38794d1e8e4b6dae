/*
 * Declares the SetReLogin slot; SetReLogin invokes whichever System.Action is currently stored
 * there.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.LoadingPanel
{
	public static partial class ExternCall
	{
		public static System.Action s_SetReLogin;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void SetReLogin()
		{
			s_SetReLogin();
		}
	} 
}
