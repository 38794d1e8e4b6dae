/*
 * Names one event kind, PauseMenuButtonClick, which is 0. It also names the element keys of one
 * window, numbered from None at 0 to End at 11.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace PauseWindow
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				PauseMenuButtonClick
			}
		}

		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, Window
			, MessagePanel
			, LimitCount
			, Title
			, Continue
			, ContinueBtnText
			, MainMenu
			, MainMenuBtnText
			, End
		}
    }
}
