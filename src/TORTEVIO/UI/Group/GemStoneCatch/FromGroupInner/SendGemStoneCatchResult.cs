/*
 * Immutable GemStoneCatch result holding the sending FromGroup, a ComboInfo string, the score,
 * IlenoarCount and play time. The constructor stores ComboInfo without any check, so it can hold
 * null.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner
{
	public partial struct SendGemStoneCatchResult
	{
		public readonly FromGroup FormGroup;
		public readonly string ComboInfo;
		public readonly int Score;
		public readonly int IlenoarCount;
		public readonly float PlayTime;

		public SendGemStoneCatchResult(FromGroup _FormGroup, string _ComboInfo, int _Score, int _IlenoarCount, float _PlayTime)
		{
			this.FormGroup = _FormGroup;
			this.ComboInfo = _ComboInfo;
			this.Score = _Score;
			this.IlenoarCount = _IlenoarCount;
			this.PlayTime = _PlayTime;
		}
	}
}
