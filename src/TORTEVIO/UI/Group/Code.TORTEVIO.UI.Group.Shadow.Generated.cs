/*
 * Holds only element keys, None 0, Root 1 and End 2, and no event kinds.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace Shadow
    {

		public enum GroupKeys
		{
			None
			, Root
			, End
		}
    }
}
