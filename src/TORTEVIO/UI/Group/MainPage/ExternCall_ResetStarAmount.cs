/*
 * Declares the ResetStarAmount slot; ResetStarAmount invokes whichever System.Action is currently
 * stored there.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.MainPage
{
	public static partial class ExternCall
	{
		public static System.Action s_ResetStarAmount;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void ResetStarAmount()
		{
			s_ResetStarAmount();
		}
	} 
}
