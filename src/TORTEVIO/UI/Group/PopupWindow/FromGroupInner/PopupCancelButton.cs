/*
 * Immutable payload that pairs a FromGroup with an int PopupType; the constructor fixes both
 * readonly fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.PopupWindow.FromGroupInner
{
	public partial struct PopupCancelButton
	{
		public readonly FromGroup FormGroup;
		public readonly int PopupType;

		public PopupCancelButton(FromGroup _FormGroup, int _PopupType)
		{
			this.FormGroup = _FormGroup;
			this.PopupType = _PopupType;
		}
	}
}
