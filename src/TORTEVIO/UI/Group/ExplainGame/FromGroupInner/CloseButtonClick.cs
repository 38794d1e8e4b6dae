/*
 * Immutable payload that pairs a FromGroup with an int NoValue; the constructor fixes both fields
 * once.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.ExplainGame.FromGroupInner
{
	public partial struct CloseButtonClick
	{
		public readonly FromGroup FormGroup;
		public readonly int NoValue;

		public CloseButtonClick(FromGroup _FormGroup, int _NoValue)
		{
			this.FormGroup = _FormGroup;
			this.NoValue = _NoValue;
		}
	}
}
