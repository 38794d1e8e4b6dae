/*
 * LutieMoveState lists Stop, Left and Right as 0, 1 and 2, so Stop is the default value.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace ShiningStar
    {
		internal enum LutieMoveState
		{
			Stop
			, Left
			, Right
		}
    }
}
