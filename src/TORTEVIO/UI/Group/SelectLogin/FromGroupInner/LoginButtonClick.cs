/*
 * Immutable payload that pairs a FromGroup with an IsGuest flag; the constructor fixes both
 * readonly fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.SelectLogin.FromGroupInner
{
	public partial struct LoginButtonClick
	{
		public readonly FromGroup FormGroup;
		public readonly bool IsGuest;

		public LoginButtonClick(FromGroup _FormGroup, bool _IsGuest)
		{
			this.FormGroup = _FormGroup;
			this.IsGuest = _IsGuest;
		}
	}
}
