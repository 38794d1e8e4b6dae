/*
 * Holds the replaceable delegates behind DessertRunner's GameStart and SendResult calls. The
 * static constructor hands both slots by reference to DefaultAction before first use, and Set
 * later swaps one by name.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.DessertRunner
{
	public static partial class ExternCall
	{
		static ExternCall()
		{
			MakeDefault();
		}

		public static void MakeDefault()
		{
			DefaultAction.MakeDefault(ref s_GameStart);
			DefaultAction.MakeDefault(ref s_SendResult);
		}

		public static void Set(string funcName, System.Delegate del)
		{
			switch (funcName)
			{
				case "GameStart":
					s_GameStart = (System.Action)del;
					break;
				case "SendResult":
					s_SendResult = (System.Action)del;
					break;
			}
		}
	} 
}
