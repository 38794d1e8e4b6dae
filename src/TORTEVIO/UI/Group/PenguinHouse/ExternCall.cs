/*
 * Stores PenguinHouse's three parameterless slots: GameStart, LeaveGameFromPauseWindow and
 * SendResult. The static constructor runs MakeDefault before any member is touched, so
 * DefaultAction sees each slot before Set or a wrapper does.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.PenguinHouse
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
			DefaultAction.MakeDefault(ref s_LeaveGameFromPauseWindow);
			DefaultAction.MakeDefault(ref s_SendResult);
		}

		/// <summary>
		/// Names are matched case-sensitively; an unknown name falls through the switch and leaves
		/// every slot unchanged.
		/// </summary>
		public static void Set(string funcName, System.Delegate del)
		{
			switch (funcName)
			{
				case "GameStart":
					s_GameStart = (System.Action)del;
					break;
				case "LeaveGameFromPauseWindow":
					s_LeaveGameFromPauseWindow = (System.Action)del;
					break;
				case "SendResult":
					s_SendResult = (System.Action)del;
					break;
			}
		}
	} 
}
