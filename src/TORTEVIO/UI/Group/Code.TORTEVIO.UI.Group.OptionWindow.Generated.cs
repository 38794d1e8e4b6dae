/*
 * Names two event kinds, listed alphabetically as 0 and 1, and the element keys of one window,
 * numbered from 0.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace OptionWindow
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				OptionCloseButtonClick
				, OptionMenuButtonClick
			}
		}

		/// <summary>
		/// The text keys take 6 to 11 and the buttons 12 to 20 in a different order, so a label and
		/// its button are not a fixed distance apart. BGMText is 6 and BGMButton 12, but SFXText is
		/// 9 and SFXButton 14. End is 21.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, Window
			, TopBar
			, Title
			, BGMText
			, BugReportText
			, ChangeFlagText
			, SFXText
			, SendMsgText
			, LogoutText
			, BGMButton
			, BGMOnOff
			, SFXButton
			, SFXOnOff
			, BugReportButton
			, SendMsgButton
			, ChangeFlagButton
			, LogoutButton
			, CloseButton
			, End
		}
    }
}
