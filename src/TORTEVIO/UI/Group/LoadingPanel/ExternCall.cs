/*
 * Stores LoadingPanel's three slots. Aaa and bbb take a float and are filled through
 * DefaultAction<float>, while SetReLogin takes no argument. Set matches names case-sensitively, so
 * "Aaa" and "bbb" must be passed exactly as written.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.LoadingPanel
{
	public static partial class ExternCall
	{
		static ExternCall()
		{
			MakeDefault();
		}

		public static void MakeDefault()
		{
			DefaultAction<float>.MakeDefault(ref s_Aaa);
			DefaultAction<float>.MakeDefault(ref s_bbb);
			DefaultAction.MakeDefault(ref s_SetReLogin);
		}

		public static void Set(string funcName, System.Delegate del)
		{
			switch (funcName)
			{
				case "Aaa":
					s_Aaa = (System.Action<float>)del;
					break;
				case "bbb":
					s_bbb = (System.Action<float>)del;
					break;
				case "SetReLogin":
					s_SetReLogin = (System.Action)del;
					break;
			}
		}
	} 
}
