/*
 * Declares the SendResult slot; SendResult invokes whichever System.Action is currently stored
 * there.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.GemStoneCatch
{
	public static partial class ExternCall
	{
		public static System.Action s_SendResult;

		[TORTEVIO.VVAttribute.T.GeneratedUIGroupExternCall]
		public static void SendResult()
		{
			s_SendResult();
		}
	} 
}
