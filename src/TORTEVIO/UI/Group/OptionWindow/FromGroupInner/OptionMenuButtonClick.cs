/*
 * Immutable payload that pairs a FromGroup with an int OptionMenuType; the constructor fixes both
 * readonly fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.OptionWindow.FromGroupInner
{
	public partial struct OptionMenuButtonClick
	{
		public readonly FromGroup FormGroup;
		public readonly int OptionMenuType;

		public OptionMenuButtonClick(FromGroup _FormGroup, int _OptionMenuType)
		{
			this.FormGroup = _FormGroup;
			this.OptionMenuType = _OptionMenuType;
		}
	}
}
