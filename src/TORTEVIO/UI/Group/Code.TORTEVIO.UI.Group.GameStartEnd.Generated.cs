/*
 * Names two event kinds and the element keys of one screen, all numbered from 0 in declaration
 * order, so GameOver is 5 and End is 7.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace GameStartEnd
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				GameOverEnd
				, StartEnd
			}
		}

		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, Ready
			, Start
			, GameOver
			, GameClear
			, End
		}
    }
}
