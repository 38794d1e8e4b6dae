/*
 * Immutable LoadingPanel payload that pairs a FromGroup with an int Int1; the constructor fixes
 * both fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.LoadingPanel.FromGroupInner
{
	public partial struct LoginButtonClick
	{
		public readonly FromGroup FormGroup;
		public readonly int Int1;

		public LoginButtonClick(FromGroup _FormGroup, int _Int1)
		{
			this.FormGroup = _FormGroup;
			this.Int1 = _Int1;
		}
	}
}
