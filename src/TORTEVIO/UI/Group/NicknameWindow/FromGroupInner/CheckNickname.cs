/*
 * Immutable payload that carries a FromGroup and a Name string. The constructor stores Name
 * exactly as given, including null or empty.
 */
using UnityEngine;
using UnityEngine.UI;
using T;
using T.Data;
using TORTEVIO.Server;
using TORTEVIO.VVAttribute;

namespace TORTEVIO.UI.Group.NicknameWindow.FromGroupInner
{
	public partial struct CheckNickname
	{
		public readonly FromGroup FormGroup;
		public readonly string Name;

		public CheckNickname(FromGroup _FormGroup, string _Name)
		{
			this.FormGroup = _FormGroup;
			this.Name = _Name;
		}
	}
}
