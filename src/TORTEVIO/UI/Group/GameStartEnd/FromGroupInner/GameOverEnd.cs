/*
 * Immutable payload that pairs a FromGroup with a play flag; the constructor fixes both fields
 * once.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.GameStartEnd.FromGroupInner
{
	public partial struct GameOverEnd
	{
		public readonly FromGroup FormGroup;
		public readonly bool play;

		public GameOverEnd(FromGroup _FormGroup, bool _play)
		{
			this.FormGroup = _FormGroup;
			this.play = _play;
		}
	}
}
