/*
 * Immutable GemStoneMine result holding the FromGroup, CollectCount, Score, NazarCount and two
 * float times, RemainTime and PlayTime. Neighbouring constructor parameters share a type, so
 * swapped arguments still compile; keep them in field order.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.GemStoneMine.FromGroupInner
{
	public partial struct SendGemStoneMineResult
	{
		public readonly FromGroup FormGroup;
		public readonly int CollectCount;
		public readonly int Score;
		public readonly int NazarCount;
		public readonly float RemainTime;
		public readonly float PlayTime;

		public SendGemStoneMineResult(FromGroup _FormGroup, int _CollectCount, int _Score, int _NazarCount, float _RemainTime, float _PlayTime)
		{
			this.FormGroup = _FormGroup;
			this.CollectCount = _CollectCount;
			this.Score = _Score;
			this.NazarCount = _NazarCount;
			this.RemainTime = _RemainTime;
			this.PlayTime = _PlayTime;
		}
	}
}
