/*
 * Declares the SendResult slot; SendResult invokes whichever System.Action was last stored there
 * by MakeDefault or Set.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.DessertRunner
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
