/*
 * Declares the SetWarningText slot; SetWarningText passes the Err it receives straight to the
 * stored Action<Err>.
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
		public static System.Action<Err> s_SetWarningText;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void SetWarningText(Err err)
		{
			s_SetWarningText(err);
		}
	} 
}
