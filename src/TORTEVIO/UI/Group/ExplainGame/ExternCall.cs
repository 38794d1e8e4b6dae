/*
 * Keeps ExplainGame's one slot, SetEventBanner. The static constructor passes it by reference to
 * DefaultAction, and Set replaces it only for that exact name.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.ExplainGame
{
	public static partial class ExternCall
	{
		static ExternCall()
		{
			MakeDefault();
		}

		public static void MakeDefault()
		{
			DefaultAction.MakeDefault(ref s_SetEventBanner);
		}

		public static void Set(string funcName, System.Delegate del)
		{
			switch (funcName)
			{
				case "SetEventBanner":
					s_SetEventBanner = (System.Action)del;
					break;
			}
		}
	} 
}
