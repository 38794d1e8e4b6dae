/*
 * Names two event kinds, CloseRankingPage 0 and GetRanking 1, and the element keys of one page,
 * numbered from 0 in declaration order.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace RankingPage
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				CloseRankingPage
				, GetRanking
			}
		}

		/// <summary>
		/// Banner1 to Banner6 are 10 to 15, so BannerN is 9 + N. The two menu buttons and their
		/// texts are 21 to 24 and End is 25.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, Window
			, TopBar
			, Title
			, CloseButton
			, MenuPanel
			, RankingType
			, Content
			, Banner1
			, Banner2
			, Banner3
			, Banner4
			, Banner5
			, Banner6
			, RankingList
			, OnlineRankingScroll
			, OutofRank
			, LoadingRoot
			, LoadingRotation
			, Top100Button
			, Top100Text
			, MyScoreButton
			, MyScoreText
			, End
		}
    }
}
