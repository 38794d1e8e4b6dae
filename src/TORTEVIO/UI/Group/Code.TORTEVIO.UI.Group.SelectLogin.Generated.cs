/*
 * Names two event kinds, CloseButtonClick 0 and LoginButtonClick 1, and the element keys of one
 * window, numbered from 0.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace SelectLogin
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				CloseButtonClick
				, LoginButtonClick
			}
		}

		/// <summary>
		/// TopPos and CenterPos are 12 and 13, after CloseButton at 11. End is 14.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, Window
			, TopBar
			, Title
			, LoginButton
			, CALogo
			, LoginBtnText
			, GuestButton
			, GuestBtnText
			, CloseButton
			, TopPos
			, CenterPos
			, End
		}
    }
}
