/*
 * Immutable payload that pairs a FromGroup with a bool Bool1; the constructor fixes both readonly
 * fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.SelectCountryWindow.FromGroupInner
{
	public partial struct EqualCountry
	{
		public readonly FromGroup FormGroup;
		public readonly bool Bool1;

		public EqualCountry(FromGroup _FormGroup, bool _Bool1)
		{
			this.FormGroup = _FormGroup;
			this.Bool1 = _Bool1;
		}
	}
}
