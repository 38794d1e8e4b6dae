/*
 * Names the event kinds and element keys of one game screen as enums counted from 0 in declaration
 * order. The element keys include nine position keys and four 15-key colour runs laid back to
 * back, so their values follow from position alone.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace PenguinHouse
    {
		namespace FromGroupInner
		{
			/// <summary>
			/// The four names are alphabetical and take 0 to 3, so LeaveGame is 0 and
			/// SendPenguinHouseResult is 3.
			/// </summary>
			public enum Kind
			{
				LeaveGame
				, PausePenguinHouseButtonClick
				, PenguinHouseGameState
				, SendPenguinHouseResult
			}
		}

		/// <summary>
		/// Pos1 to Pos9 are 7 to 15. Red01, Blue01, Green01 and Yellow01 are 16, 31, 46 and 61, so
		/// the colour runs start 15 apart and Yellow15 is 75. Penguin1 to Penguin4 are 77 to 80 and
		/// End is 97.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, GameView
			, LeftPos
			, RightPos
			, HidePos
			, Pos1
			, Pos2
			, Pos3
			, Pos4
			, Pos5
			, Pos6
			, Pos7
			, Pos8
			, Pos9
			, Red01
			, Red02
			, Red03
			, Red04
			, Red05
			, Red06
			, Red07
			, Red08
			, Red09
			, Red10
			, Red11
			, Red12
			, Red13
			, Red14
			, Red15
			, Blue01
			, Blue02
			, Blue03
			, Blue04
			, Blue05
			, Blue06
			, Blue07
			, Blue08
			, Blue09
			, Blue10
			, Blue11
			, Blue12
			, Blue13
			, Blue14
			, Blue15
			, Green01
			, Green02
			, Green03
			, Green04
			, Green05
			, Green06
			, Green07
			, Green08
			, Green09
			, Green10
			, Green11
			, Green12
			, Green13
			, Green14
			, Green15
			, Yellow01
			, Yellow02
			, Yellow03
			, Yellow04
			, Yellow05
			, Yellow06
			, Yellow07
			, Yellow08
			, Yellow09
			, Yellow10
			, Yellow11
			, Yellow12
			, Yellow13
			, Yellow14
			, Yellow15
			, Sky
			, Penguin1
			, Penguin2
			, Penguin3
			, Penguin4
			, Lutie
			, Wall
			, Warning
			, Combo
			, BarBottom
			, TimeBar
			, RemainSecond
			, LeftText
			, RightText
			, Left
			, Right
			, BarTop
			, Pause
			, NextRank
			, NextScore
			, Score
			, End
		}
    }
}
