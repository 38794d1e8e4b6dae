/*
 * Keeps SelectCountryWindow's call surface empty: MakeDefault fills nothing, and Set ignores every
 * name.
 */
using UnityEngine;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.SelectCountryWindow
{
	public static partial class ExternCall
	{
		static ExternCall()
		{
			MakeDefault();
		}

		public static void MakeDefault()
		{
		}

		public static void Set(string funcName, System.Delegate del)
		{
		}
	} 
}
