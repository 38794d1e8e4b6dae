/*
 * Keeps LogoPanel's call surface empty: MakeDefault has nothing to fill, and Set ignores every
 * name.
 */
using UnityEngine;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.LogoPanel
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
