/*
 * Names two event kinds, CloseButtonClick 0 and GameStartButtonClick 1, and the element keys of
 * one window, numbered from 0.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace SelectGame
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				CloseButtonClick
				, GameStartButtonClick
			}
		}

		/// <summary>
		/// LeftButton, Button and RightButton are 15, 16 and 18, with BtnText at 17 between them.
		/// End is 20.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, Window
			, TopBar
			, Title
			, GameBanner
			, GameInfo
			, GameExplain
			, MenuPanel
			, MyRecord
			, NoRecord
			, LocalRankingScroll
			, HowToPlay
			, HowToPlayText
			, LeftButton
			, Button
			, BtnText
			, RightButton
			, CloseButton
			, End
		}
    }
}
