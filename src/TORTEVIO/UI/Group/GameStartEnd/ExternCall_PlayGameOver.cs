/*
 * Declares the PlayGameOver slot; PlayGameOver forwards its clear flag unchanged to the stored
 * Action<bool>.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.GameStartEnd
{
	public static partial class ExternCall
	{
		public static System.Action<bool> s_PlayGameOver;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void PlayGameOver(bool clear)
		{
			s_PlayGameOver(clear);
		}
	} 
}
