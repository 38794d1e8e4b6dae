/*
 * Immutable payload of a FromGroup and an int NoUse value, both set once by the constructor.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.PenguinHouse.FromGroupInner
{
	public partial struct LeaveGame
	{
		public readonly FromGroup FormGroup;
		public readonly int NoUse;

		public LeaveGame(FromGroup _FormGroup, int _NoUse)
		{
			this.FormGroup = _FormGroup;
			this.NoUse = _NoUse;
		}
	}
}
