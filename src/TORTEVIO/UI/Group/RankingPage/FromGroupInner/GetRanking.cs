/*
 * Immutable payload that carries a FromGroup with two ints, RankingType and ViewType. The
 * constructor takes them in that order, and both are fixed once set.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.RankingPage.FromGroupInner
{
	public partial struct GetRanking
	{
		public readonly FromGroup FormGroup;
		public readonly int RankingType;
		public readonly int ViewType;

		public GetRanking(FromGroup _FormGroup, int _RankingType, int _ViewType)
		{
			this.FormGroup = _FormGroup;
			this.RankingType = _RankingType;
			this.ViewType = _ViewType;
		}
	}
}
