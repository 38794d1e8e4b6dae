/*
 * Names two event kinds, listed alphabetically as 0 and 1, and the element keys of one screen,
 * numbered from 0 in declaration order.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace ResultGame
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				GoMainPageFromResultGame
				, OpenClickerDownLoadLink
			}
		}

		/// <summary>
		/// No BgPanel key comes before TopBar, so TopBar is 2. Score is 7, LocalRank, GameRank and
		/// TotalRank are 8 to 10, and End is 17.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, TopBar
			, Title
			, ScoreBoard
			, NewRecord
			, NewRecordText
			, Score
			, LocalRank
			, GameRank
			, TotalRank
			, RecordBoard
			, ClickerBanner
			, MyRecord
			, LocalRankingScroll
			, Button
			, BtnText
			, End
		}
    }
}
