/*
 * auto generated ( date: 11-9-2021 / random: 63926 )
 */
using UnityEngine;
using TORTEVIO.UI.K;
namespace TORTEVIO.UI.Group.ContinueWindow
{
	using Group = TORTEVIO.UI.K.Group;

	/// <summary>
	/// Field-only structs mirroring CallToMgr's argument lists; MgrCallTest1 keeps the order Val1,
	/// Val3, Val2, Val4, Flot5, the same order in which CallToMgr adds the values.
	/// </summary>
	public class CallToMgrInner
	{
		public struct MgrCallTest1
		{
			public bool Val1;
			public bool Val3;
			public int Val2;
			public string Val4;
			public float Flot5;
		}
		public struct MgrCallTest2
		{
			public int Int1;
		}
	}
}
