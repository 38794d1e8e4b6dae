/*
 * Immutable payload that pairs a FromGroup with an int Int1; the constructor fixes both readonly
 * fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.SelectGame.FromGroupInner
{
	public partial struct GameStartButtonClick
	{
		public readonly FromGroup FormGroup;
		public readonly int Int1;

		public GameStartButtonClick(FromGroup _FormGroup, int _Int1)
		{
			this.FormGroup = _FormGroup;
			this.Int1 = _Int1;
		}
	}
}
