/*
 * Declares the SetScoreText slot; SetScoreText invokes whichever System.Action is currently stored
 * there.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.MainPage
{
	public static partial class ExternCall
	{
		public static System.Action s_SetScoreText;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void SetScoreText()
		{
			s_SetScoreText();
		}
	} 
}
