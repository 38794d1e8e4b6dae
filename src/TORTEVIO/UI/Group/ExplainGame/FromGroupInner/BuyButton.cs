/*
 * Immutable payload that pairs a FromGroup with an int StoreItemType; the constructor fixes both
 * fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.ExplainGame.FromGroupInner
{
	public partial struct BuyButton
	{
		public readonly FromGroup FormGroup;
		public readonly int StoreItemType;

		public BuyButton(FromGroup _FormGroup, int _StoreItemType)
		{
			this.FormGroup = _FormGroup;
			this.StoreItemType = _StoreItemType;
		}
	}
}
