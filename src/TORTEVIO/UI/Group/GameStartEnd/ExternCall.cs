/*
 * Stores GameStartEnd's two slots: PlayStart takes no argument, while PlayGameOver takes a bool.
 * DefaultAction<bool> fills the second slot, and Set must receive an Action<bool> for it, because
 * any other delegate shape makes the cast throw.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.GameStartEnd
{
	public static partial class ExternCall
	{
		static ExternCall()
		{
			MakeDefault();
		}

		public static void MakeDefault()
		{
			DefaultAction.MakeDefault(ref s_PlayStart);
			DefaultAction<bool>.MakeDefault(ref s_PlayGameOver);
		}

		public static void Set(string funcName, System.Delegate del)
		{
			switch (funcName)
			{
				case "PlayStart":
					s_PlayStart = (System.Action)del;
					break;
				case "PlayGameOver":
					s_PlayGameOver = (System.Action<bool>)del;
					break;
			}
		}
	} 
}
