/*
 * Immutable record of one DessertRunner round: the sending FromGroup, four step counts, the score
 * and two float timings. Every field is readonly, so changing a value means building a new
 * instance, and the constructor takes its arguments in field order.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.DessertRunner.FromGroupInner
{
	public partial struct SendDessertRunnerResult
	{
		public readonly FromGroup FormGroup;
		public readonly int Step1;
		public readonly int Step2;
		public readonly int Step3;
		public readonly int Step4;
		public readonly int Score;
		public readonly float QuestionTime;
		public readonly float PlayTime;

		public SendDessertRunnerResult(FromGroup _FormGroup, int _Step1, int _Step2, int _Step3, int _Step4, int _Score, float _QuestionTime, float _PlayTime)
		{
			this.FormGroup = _FormGroup;
			this.Step1 = _Step1;
			this.Step2 = _Step2;
			this.Step3 = _Step3;
			this.Step4 = _Step4;
			this.Score = _Score;
			this.QuestionTime = _QuestionTime;
			this.PlayTime = _PlayTime;
		}
	}
}
