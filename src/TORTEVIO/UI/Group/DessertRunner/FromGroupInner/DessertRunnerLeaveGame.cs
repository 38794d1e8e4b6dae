/*
 * Immutable payload that pairs a FromGroup with a bool NoUse value; the constructor fixes both
 * readonly fields once.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.DessertRunner.FromGroupInner
{
	public partial struct DessertRunnerLeaveGame
	{
		public readonly FromGroup FormGroup;
		public readonly bool NoUse;

		public DessertRunnerLeaveGame(FromGroup _FormGroup, bool _NoUse)
		{
			this.FormGroup = _FormGroup;
			this.NoUse = _NoUse;
		}
	}
}
