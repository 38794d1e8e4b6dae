/*
 * Declares the SetRankingUI slot; SetRankingUI invokes whichever System.Action is currently stored
 * there and returns nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.RankingPage
{
	public static partial class ExternCall
	{
		public static System.Action s_SetRankingUI;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void SetRankingUI()
		{
			s_SetRankingUI();
		}
	} 
}
