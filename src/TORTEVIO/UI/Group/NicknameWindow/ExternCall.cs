/*
 * Stores NicknameWindow's single slot, SetWarningText, which takes an Err. DefaultAction<Err>
 * fills it at static construction, and Set requires an Action<Err>.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.Server;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.NicknameWindow
{
	public static partial class ExternCall
	{
		static ExternCall()
		{
			MakeDefault();
		}

		public static void MakeDefault()
		{
			DefaultAction<Err>.MakeDefault(ref s_SetWarningText);
		}

		public static void Set(string funcName, System.Delegate del)
		{
			switch (funcName)
			{
				case "SetWarningText":
					s_SetWarningText = (System.Action<Err>)del;
					break;
			}
		}
	} 
}
