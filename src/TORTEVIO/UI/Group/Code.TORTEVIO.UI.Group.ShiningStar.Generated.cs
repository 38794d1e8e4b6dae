/*
 * Names the event kinds and element keys of one game screen as enums counted from 0 in declaration
 * order. The element keys hold three 20-key object runs and a repeated three-key block, so each
 * value rests on position.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace ShiningStar
    {
		namespace FromGroupInner
		{
			/// <summary>
			/// The three names are alphabetical and take 0 to 2, so ShiningStarGameState is 2.
			/// </summary>
			public enum Kind
			{
				PauseShiningStarButtonClick
				, SendShiningStarResult
				, ShiningStarGameState
			}
		}

		/// <summary>
		/// BadObject1, GoldStar1 and SilverStar1 are 4, 24 and 44, so each run's key N is its first
		/// value plus N minus 1. Lutie1, LutieImage1 and Basket1 (64 to 66) repeat as Lutie2 to
		/// Basket2 (67 to 69), a stride of 3. Heart1 to Heart3 (76 to 78) sit between Left 75 and
		/// Right 79, and End is 85.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, GameView
			, BadObject1
			, BadObject2
			, BadObject3
			, BadObject4
			, BadObject5
			, BadObject6
			, BadObject7
			, BadObject8
			, BadObject9
			, BadObject10
			, BadObject11
			, BadObject12
			, BadObject13
			, BadObject14
			, BadObject15
			, BadObject16
			, BadObject17
			, BadObject18
			, BadObject19
			, BadObject20
			, GoldStar1
			, GoldStar2
			, GoldStar3
			, GoldStar4
			, GoldStar5
			, GoldStar6
			, GoldStar7
			, GoldStar8
			, GoldStar9
			, GoldStar10
			, GoldStar11
			, GoldStar12
			, GoldStar13
			, GoldStar14
			, GoldStar15
			, GoldStar16
			, GoldStar17
			, GoldStar18
			, GoldStar19
			, GoldStar20
			, SilverStar1
			, SilverStar2
			, SilverStar3
			, SilverStar4
			, SilverStar5
			, SilverStar6
			, SilverStar7
			, SilverStar8
			, SilverStar9
			, SilverStar10
			, SilverStar11
			, SilverStar12
			, SilverStar13
			, SilverStar14
			, SilverStar15
			, SilverStar16
			, SilverStar17
			, SilverStar18
			, SilverStar19
			, SilverStar20
			, Lutie1
			, LutieImage1
			, Basket1
			, Lutie2
			, LutieImage2
			, Basket2
			, Warning
			, SpeedUp
			, BarBottom
			, LeftText
			, RightText
			, Left
			, Heart1
			, Heart2
			, Heart3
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
