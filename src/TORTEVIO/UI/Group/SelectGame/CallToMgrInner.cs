/*
 * Declares payload structs for the select-game group's game-start and close button clicks, each
 * carrying one integer.
 */
using TORTEVIO.UnityShare;
using TORTEVIO.UI;
using TORTEVIO.UI.K;
using TORTEVIO.UI.Controls;

namespace TORTEVIO.UI.Group.SelectGame
{
	public class CallToMgrInner
	{
		public struct GameStartButtonClick
		{
			public int Int1;
		}

		public struct CloseButtonClick
		{
			public int Int1;
		}
	}
}
