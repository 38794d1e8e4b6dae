/*
 * Names three event kinds, listed alphabetically as 0 to 2, and the element keys of one page, all
 * counted from 0 in declaration order.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace MainPage
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				GameBannerClick
				, MenuButtonClick
				, ReviewBannerView
			}
		}

		/// <summary>
		/// Banners and their texts alternate, so BannerN is 4 + 2N and BannerTextN is 5 + 2N; for
		/// example Banner3 is 10 and BannerText3 is 11. Star1 to Star5 are 23 to 27 and End is 40.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, Bg
			, Window
			, TopBar
			, Title
			, Banner1
			, BannerText1
			, Banner2
			, BannerText2
			, Banner3
			, BannerText3
			, Banner4
			, BannerText4
			, Banner5
			, BannerText5
			, Banner6
			, BannerText6
			, Banner7
			, BannerText7
			, Banner8
			, BannerText8
			, Dot
			, Star1
			, Star2
			, Star3
			, Star4
			, Star5
			, Minutes
			, Colon
			, Seconds
			, AdsButton
			, RankingButton
			, RankingText
			, OptionButton
			, OptionText
			, CafeButton
			, CafeText
			, Ground
			, Lutie
			, End
		}
    }
}
