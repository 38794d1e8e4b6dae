/*
 * Two internal enums list gem-holding and movement states, each valued from 0, so Normal and Hide
 * are the defaults.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace GemStoneCatch
    {
		internal enum IlenoarHaveGemState
		{
			Normal
			, GetGem
			, NotHaveGem
			, HitFromUser
		}

		internal enum IlenoarMoveState
		{
			Hide
			, Appear
			, Wait
			, Disappear
			, DisappearHurt
		}
    }
}
