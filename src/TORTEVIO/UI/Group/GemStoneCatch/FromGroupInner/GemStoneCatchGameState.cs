/*
 * Immutable payload that pairs a FromGroup with a play flag; the constructor fixes both readonly
 * fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner
{
	public partial struct GemStoneCatchGameState
	{
		public readonly FromGroup FormGroup;
		public readonly bool play;

		public GemStoneCatchGameState(FromGroup _FormGroup, bool _play)
		{
			this.FormGroup = _FormGroup;
			this.play = _play;
		}
	}
}
