/*
 * Names two event kinds, EqualCountry 0 and SelectButtonClick 1, and the element keys of one
 * window, numbered from 0 in declaration order. Most of the keys are one unbroken run of sixty
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace SelectCountryWindow
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				EqualCountry
				, SelectButtonClick
			}
		}

		/// <summary>
		/// Flag1 to Flag60 are 8 to 67, so FlagN is 7 + N, and a zero-based index i from 0 to 59
		/// maps to Flag1 + i. Button is 68, BtnText 69 and End 70. Any key added before Button
		/// shifts it and everything after it.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, FlagGroup
			, Window
			, TopBar
			, Title
			, FlagBoard
			, Flag1
			, Flag2
			, Flag3
			, Flag4
			, Flag5
			, Flag6
			, Flag7
			, Flag8
			, Flag9
			, Flag10
			, Flag11
			, Flag12
			, Flag13
			, Flag14
			, Flag15
			, Flag16
			, Flag17
			, Flag18
			, Flag19
			, Flag20
			, Flag21
			, Flag22
			, Flag23
			, Flag24
			, Flag25
			, Flag26
			, Flag27
			, Flag28
			, Flag29
			, Flag30
			, Flag31
			, Flag32
			, Flag33
			, Flag34
			, Flag35
			, Flag36
			, Flag37
			, Flag38
			, Flag39
			, Flag40
			, Flag41
			, Flag42
			, Flag43
			, Flag44
			, Flag45
			, Flag46
			, Flag47
			, Flag48
			, Flag49
			, Flag50
			, Flag51
			, Flag52
			, Flag53
			, Flag54
			, Flag55
			, Flag56
			, Flag57
			, Flag58
			, Flag59
			, Flag60
			, Button
			, BtnText
			, End
		}
    }
}
