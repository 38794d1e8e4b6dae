/*
 * Names the event kinds and element keys of one game screen as enums counted from 0 in declaration
 * order. The element keys fall into numbered runs of Show, Box, Item, Frame and Cover entries, so
 * a key's value depends on its position. Adding a key inside any run renumbers everything after
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace GemStoneCatch
    {
		namespace FromGroupInner
		{
			/// <summary>
			/// The four names are in alphabetical order and take 0 to 3, so GemStoneCatchGameState
			/// is 0 and SendGemStoneCatchResult is 3.
			/// </summary>
			public enum Kind
			{
				GemStoneCatchGameState
				, LeaveGame
				, PauseGemStoneCatchButtonClick
				, SendGemStoneCatchResult
			}
		}

		/// <summary>
		/// Show01 to Show07 are 7 to 13. Box, Item and Frame each run 28 keys starting at 14, 42
		/// and 70, so for the same number their keys are exactly 28 and 56 apart, for example Box05
		/// 18, Item05 46 and Frame05 74. Cover runs 35 keys from 98 to 132, so Cover29 to Cover35
		/// have no Box at the same offset. Combo is 133 and End is 143.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, Table
			, BgPanel
			, GameView
			, RunIlenoar
			, HideIlenoar
			, Show01
			, Show02
			, Show03
			, Show04
			, Show05
			, Show06
			, Show07
			, Box01
			, Box02
			, Box03
			, Box04
			, Box05
			, Box06
			, Box07
			, Box08
			, Box09
			, Box10
			, Box11
			, Box12
			, Box13
			, Box14
			, Box15
			, Box16
			, Box17
			, Box18
			, Box19
			, Box20
			, Box21
			, Box22
			, Box23
			, Box24
			, Box25
			, Box26
			, Box27
			, Box28
			, Item01
			, Item02
			, Item03
			, Item04
			, Item05
			, Item06
			, Item07
			, Item08
			, Item09
			, Item10
			, Item11
			, Item12
			, Item13
			, Item14
			, Item15
			, Item16
			, Item17
			, Item18
			, Item19
			, Item20
			, Item21
			, Item22
			, Item23
			, Item24
			, Item25
			, Item26
			, Item27
			, Item28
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
			, Frame16
			, Frame17
			, Frame18
			, Frame19
			, Frame20
			, Frame21
			, Frame22
			, Frame23
			, Frame24
			, Frame25
			, Frame26
			, Frame27
			, Frame28
			, Cover01
			, Cover02
			, Cover03
			, Cover04
			, Cover05
			, Cover06
			, Cover07
			, Cover08
			, Cover09
			, Cover10
			, Cover11
			, Cover12
			, Cover13
			, Cover14
			, Cover15
			, Cover16
			, Cover17
			, Cover18
			, Cover19
			, Cover20
			, Cover21
			, Cover22
			, Cover23
			, Cover24
			, Cover25
			, Cover26
			, Cover27
			, Cover28
			, Cover29
			, Cover30
			, Cover31
			, Cover32
			, Cover33
			, Cover34
			, Cover35
			, Combo
			, Warning
			, BarTop
			, Pause
			, NextRank
			, NextScore
			, Score
			, BarBottom
			, TimeBar
			, RemainSecond
			, End
		}
    }
}
