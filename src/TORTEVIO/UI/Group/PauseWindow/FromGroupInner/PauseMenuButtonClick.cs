/*
 * Immutable payload that pairs a FromGroup with an isExit flag; the constructor fixes both
 * readonly fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.PauseWindow.FromGroupInner
{
	public partial struct PauseMenuButtonClick
	{
		public readonly FromGroup FormGroup;
		public readonly bool isExit;

		public PauseMenuButtonClick(FromGroup _FormGroup, bool _isExit)
		{
			this.FormGroup = _FormGroup;
			this.isExit = _isExit;
		}
	}
}
