/*
 * Keeps RankingPage's single slot, SetRankingUI. The static constructor passes it to
 * DefaultAction, and Set replaces it only for that exact name.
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
		static ExternCall()
		{
			MakeDefault();
		}

		public static void MakeDefault()
		{
			DefaultAction.MakeDefault(ref s_SetRankingUI);
		}

		public static void Set(string funcName, System.Delegate del)
		{
			switch (funcName)
			{
				case "SetRankingUI":
					s_SetRankingUI = (System.Action)del;
					break;
			}
		}
	} 
}
