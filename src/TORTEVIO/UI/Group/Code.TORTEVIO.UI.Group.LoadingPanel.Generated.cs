/*
 * Names two event kinds, listed alphabetically as 0 and 1, and the element keys of one panel,
 * numbered from 0.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace LoadingPanel
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				LoadingComplete
				, LoginButtonClick
			}
		}

		/// <summary>
		/// Root is 1, LoadingBar is 8 and End is 15. The values come from position, so reordering
		/// keys renumbers everything after the change.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, Ground
			, Shadow
			, Lutie
			, TitleBg
			, Title
			, LoadingBar
			, LoadingPercent
			, LoginButton
			, CALogo
			, LoginBtnText
			, LoadComplete
			, Copyright
			, End
		}
    }
}
