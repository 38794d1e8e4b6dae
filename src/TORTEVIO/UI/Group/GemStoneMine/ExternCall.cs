/*
 * Holds the replaceable delegates behind GemStoneMine's GameStart and SendResult calls. The static
 * constructor hands both slots to DefaultAction by reference, and Set swaps one by exact name.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.GemStoneMine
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
