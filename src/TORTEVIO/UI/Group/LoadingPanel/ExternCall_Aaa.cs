/*
 * Declares the Aaa slot; Aaa forwards its float argument unchanged to the stored Action<float>.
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
		public static System.Action<float> s_Aaa;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void Aaa(float a)
		{
			s_Aaa(a);
		}
	} 
}
