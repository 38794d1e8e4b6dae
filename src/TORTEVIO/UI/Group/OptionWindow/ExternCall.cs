/*
 * Holds OptionWindow's two parameterless slots, SetLogoutBtn and GetSoundInfo. The static
 * constructor passes both by reference to DefaultAction, and Set swaps one by exact name while
 * ignoring others.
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
		static ExternCall()
		{
			MakeDefault();
		}

		public static void MakeDefault()
		{
			DefaultAction.MakeDefault(ref s_SetLogoutBtn);
			DefaultAction.MakeDefault(ref s_GetSoundInfo);
		}

		public static void Set(string funcName, System.Delegate del)
		{
			switch (funcName)
			{
				case "SetLogoutBtn":
					s_SetLogoutBtn = (System.Action)del;
					break;
				case "GetSoundInfo":
					s_GetSoundInfo = (System.Action)del;
					break;
			}
		}
	} 
}
