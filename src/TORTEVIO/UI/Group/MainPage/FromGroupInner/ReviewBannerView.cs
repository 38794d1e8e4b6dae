/*
 * Immutable payload that pairs a FromGroup with an int NoValue; the constructor fixes both
 * readonly fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.MainPage.FromGroupInner
{
	public partial struct ReviewBannerView
	{
		public readonly FromGroup FormGroup;
		public readonly int NoValue;

		public ReviewBannerView(FromGroup _FormGroup, int _NoValue)
		{
			this.FormGroup = _FormGroup;
			this.NoValue = _NoValue;
		}
	}
}
