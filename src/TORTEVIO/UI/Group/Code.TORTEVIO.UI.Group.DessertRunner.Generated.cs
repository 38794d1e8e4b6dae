/*
 * Names the event kinds and the element keys of one game screen as two enums whose values count up
 * from 0 in declaration order. Kind lists its four names alphabetically, so they are 0 to 3.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace DessertRunner
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				DessertRunnerGameState
				, DessertRunnerLeaveGame
				, PauseDessertRunnerButtonClick
				, SendDessertRunnerResult
			}
		}

		/// <summary>
		/// None is 0 and End is 83, one past RemainSecond. Dish01 is 25, Food01 is 40 and Frame01
		/// is 55, so each 15-key run can be reached as its first key plus 0 to 14. Inserting or
		/// removing any key before End shifts every later value.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, Table
			, BgPanel
			, GameView
			, Question01
			, Question02
			, Question03
			, Question04
			, Question05
			, Question06
			, Question07
			, AlayImage
			, Finished
			, HidePanel
			, Step01
			, Step02
			, Step03
			, Step04
			, Step05
			, Step06
			, Step07
			, Step08
			, Step09
			, Step10
			, Dish01
			, Dish02
			, Dish03
			, Dish04
			, Dish05
			, Dish06
			, Dish07
			, Dish08
			, Dish09
			, Dish10
			, Dish11
			, Dish12
			, Dish13
			, Dish14
			, Dish15
			, Food01
			, Food02
			, Food03
			, Food04
			, Food05
			, Food06
			, Food07
			, Food08
			, Food09
			, Food10
			, Food11
			, Food12
			, Food13
			, Food14
			, Food15
			, Frame01
			, Frame02
			, Frame03
			, Frame04
			, Frame05
			, Frame06
			, Frame07
			, Frame08
			, Frame09
			, Frame10
			, Frame11
			, Frame12
			, Frame13
			, Frame14
			, Frame15
			, HidePanel2
			, Warning
			, BarTop
			, Pause
			, NextRank
			, NextScore
			, Score
			, BarBottom
			, Heart1
			, Heart2
			, Heart3
			, TimeBar
			, RemainSecond
			, End
		}
    }
}
