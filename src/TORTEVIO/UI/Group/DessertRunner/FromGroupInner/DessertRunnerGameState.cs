/*
 * Immutable payload that pairs a FromGroup with a play flag; the constructor fixes both readonly
 * fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.DessertRunner.FromGroupInner
{
	public partial struct DessertRunnerGameState
	{
		public readonly FromGroup FormGroup;
		public readonly bool play;

		public DessertRunnerGameState(FromGroup _FormGroup, bool _play)
		{
			this.FormGroup = _FormGroup;
			this.play = _play;
		}
	}
}
