/*
 * Immutable GemStoneMine state payload with two independent flags, Play and Clear, beside the
 * FromGroup. The constructor takes them in that order.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using TORTEVIO.UI.Group;

namespace TORTEVIO.UI.Group.GemStoneMine.FromGroupInner
{
	public partial struct GemStoneMineGameState
	{
		public readonly FromGroup FormGroup;
		public readonly bool Play;
		public readonly bool Clear;

		public GemStoneMineGameState(FromGroup _FormGroup, bool _Play, bool _Clear)
		{
			this.FormGroup = _FormGroup;
			this.Play = _Play;
			this.Clear = _Clear;
		}
	}
}
