/*
 * Lists three states valued 0 to 2 in declaration order, so Normal is the value a fresh field
 * holds.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace GemStoneMine
    {
		internal enum NazarMoveState
		{
			Normal
			, Collect
			, FindNazar
		}
    }
}
