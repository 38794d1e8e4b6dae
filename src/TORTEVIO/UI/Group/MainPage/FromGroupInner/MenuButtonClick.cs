/*
 * Immutable payload that pairs a FromGroup with an int MenuType; the constructor fixes both
 * readonly fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.MainPage.FromGroupInner
{
	public partial struct MenuButtonClick
	{
		public readonly FromGroup FormGroup;
		public readonly int MenuType;

		public MenuButtonClick(FromGroup _FormGroup, int _MenuType)
		{
			this.FormGroup = _FormGroup;
			this.MenuType = _MenuType;
		}
	}
}
