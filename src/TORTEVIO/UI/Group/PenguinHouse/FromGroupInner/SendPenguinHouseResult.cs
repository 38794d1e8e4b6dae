/*
 * Immutable PenguinHouse result holding the sending FromGroup, a ComboInfo string, FailedCount,
 * Score and play time. The constructor stores ComboInfo without any check, so it can hold null.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.PenguinHouse.FromGroupInner
{
	public partial struct SendPenguinHouseResult
	{
		public readonly FromGroup FormGroup;
		public readonly string ComboInfo;
		public readonly int FailedCount;
		public readonly int Score;
		public readonly float PlayTime;

		public SendPenguinHouseResult(FromGroup _FormGroup, string _ComboInfo, int _FailedCount, int _Score, float _PlayTime)
		{
			this.FormGroup = _FormGroup;
			this.ComboInfo = _ComboInfo;
			this.FailedCount = _FailedCount;
			this.Score = _Score;
			this.PlayTime = _PlayTime;
		}
	}
}
