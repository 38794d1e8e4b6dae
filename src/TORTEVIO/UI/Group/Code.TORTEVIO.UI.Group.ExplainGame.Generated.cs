/*
 * Names the three event kinds, listed alphabetically as 0 to 2, and the element keys of one
 * window, all numbered from 0 in declaration order.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace ExplainGame
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				BuyButton
				, CloseButtonClick
				, ViewAdsButton
			}
		}

		/// <summary>
		/// The Amount, button, text and event keys interleave, so their spacing is uneven: Amount1
		/// is 8, Amount2 is 11, Amount3 is 16 and End is 34.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, Window
			, TopBar
			, Title
			, OpenMessage
			, CloseButton
			, Amount1
			, ViewAdsButton
			, ViewAdsText
			, Amount2
			, BuyButton1
			, BuyText1
			, Event1
			, EventText1
			, Amount3
			, BuyButton2
			, BuyText2
			, Event2
			, EventText2
			, Amount4
			, BuyButton3
			, BuyText3
			, Event3
			, EventText3
			, Amount5
			, BuyButton4
			, BuyText4
			, Event4
			, EventText4
			, Amount6
			, BuyButton5
			, BuyText5
			, End
		}
    }
}
