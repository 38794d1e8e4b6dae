/*
 * Immutable payload that pairs a FromGroup with an int GameType; the constructor fixes both
 * readonly fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.MainPage.FromGroupInner
{
	public partial struct GameBannerClick
	{
		public readonly FromGroup FormGroup;
		public readonly int GameType;

		public GameBannerClick(FromGroup _FormGroup, int _GameType)
		{
			this.FormGroup = _FormGroup;
			this.GameType = _GameType;
		}
	}
}
