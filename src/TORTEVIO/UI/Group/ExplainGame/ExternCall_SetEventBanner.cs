/*
 * Declares the SetEventBanner slot; SetEventBanner invokes whichever System.Action is currently
 * stored there.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.ExplainGame
{
	public static partial class ExternCall
	{
		public static System.Action s_SetEventBanner;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void SetEventBanner()
		{
			s_SetEventBanner();
		}
	} 
}
