/*
 * Names a single event kind, CheckNickname, which is 0. It also names the element keys of one
 * window, numbered in declaration order from None at 0 to End at 11.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace NicknameWindow
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				CheckNickname
			}
		}

		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, Window
			, TopBar
			, Title
			, InputField
			, Warning
			, Message
			, Button
			, BtnText
			, End
		}
    }
}
