/*
 * Holds only element keys for one panel: None 0, Root 1, Background 2, Logo 3 and End 4.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace LogoPanel
    {

		public enum GroupKeys
		{
			None
			, Root
			, Background
			, Logo
			, End
		}
    }
}
