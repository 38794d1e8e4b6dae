/*
 * Immutable ShiningStar result holding the sending FromGroup, counts of GoldStar, SilverStar and
 * Bomb, the Phase, the Score and a float PlayTime. The five ints come in a row, so keep
 * constructor arguments in field order.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.ShiningStar.FromGroupInner
{
	public partial struct SendShiningStarResult
	{
		public readonly FromGroup FormGroup;
		public readonly int GoldStar;
		public readonly int SilverStar;
		public readonly int Bomb;
		public readonly int Phase;
		public readonly int Score;
		public readonly float PlayTime;

		public SendShiningStarResult(FromGroup _FormGroup, int _GoldStar, int _SilverStar, int _Bomb, int _Phase, int _Score, float _PlayTime)
		{
			this.FormGroup = _FormGroup;
			this.GoldStar = _GoldStar;
			this.SilverStar = _SilverStar;
			this.Bomb = _Bomb;
			this.Phase = _Phase;
			this.Score = _Score;
			this.PlayTime = _PlayTime;
		}
	}
}
