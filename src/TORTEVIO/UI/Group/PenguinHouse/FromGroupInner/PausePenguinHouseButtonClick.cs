/*
 * Immutable payload that pairs a FromGroup with an isExit flag; the constructor fixes both
 * readonly fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.PenguinHouse.FromGroupInner
{
	public partial struct PausePenguinHouseButtonClick
	{
		public readonly FromGroup FormGroup;
		public readonly bool isExit;

		public PausePenguinHouseButtonClick(FromGroup _FormGroup, bool _isExit)
		{
			this.FormGroup = _FormGroup;
			this.isExit = _isExit;
		}
	}
}
