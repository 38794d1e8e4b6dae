/*
 * Holds MainPage's two parameterless slots, SetScoreText and ResetStarAmount. The static
 * constructor passes both to DefaultAction, and Set replaces one when given its exact name.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.MainPage
{
	public static partial class ExternCall
	{
		static ExternCall()
		{
			MakeDefault();
		}

		public static void MakeDefault()
		{
			DefaultAction.MakeDefault(ref s_SetScoreText);
			DefaultAction.MakeDefault(ref s_ResetStarAmount);
		}

		public static void Set(string funcName, System.Delegate del)
		{
			switch (funcName)
			{
				case "SetScoreText":
					s_SetScoreText = (System.Action)del;
					break;
				case "ResetStarAmount":
					s_ResetStarAmount = (System.Action)del;
					break;
			}
		}
	} 
}
