/*
 * Declares the PlayStart slot; PlayStart invokes whichever System.Action is currently stored
 * there.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.GameStartEnd
{
	public static partial class ExternCall
	{
		public static System.Action s_PlayStart;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void PlayStart()
		{
			s_PlayStart();
		}
	} 
}
