/*
 * Names the event kinds and element keys of one game screen, all counted from 0 in declaration
 * order. Kind lists four names alphabetically as 0 to 3. The element keys hold three equal
 * numbered runs, so a key's value rests on its position.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace GemStoneMine
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				GemStoneMineGameState
				, LeaveGame
				, PauseGemStoneMineButtonClick
				, SendGemStoneMineResult
			}
		}

		/// <summary>
		/// Nazar is 5. Box01 to Box42 are 6 to 47, Item01 to Item42 are 48 to 89 and Frame01 to
		/// Frame42 are 90 to 131, so for the same number the three keys are 42 and 84 apart, for
		/// example Box10 15, Item10 57 and Frame10 99. End is 141, and inserting a key in any run
		/// shifts everything after it.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, Table
			, BgPanel
			, GameView
			, Nazar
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
			, Box29
			, Box30
			, Box31
			, Box32
			, Box33
			, Box34
			, Box35
			, Box36
			, Box37
			, Box38
			, Box39
			, Box40
			, Box41
			, Box42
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
			, Item29
			, Item30
			, Item31
			, Item32
			, Item33
			, Item34
			, Item35
			, Item36
			, Item37
			, Item38
			, Item39
			, Item40
			, Item41
			, Item42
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
			, Frame29
			, Frame30
			, Frame31
			, Frame32
			, Frame33
			, Frame34
			, Frame35
			, Frame36
			, Frame37
			, Frame38
			, Frame39
			, Frame40
			, Frame41
			, Frame42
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
