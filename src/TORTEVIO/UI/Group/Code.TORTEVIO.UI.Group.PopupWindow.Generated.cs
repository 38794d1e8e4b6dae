/*
 * Names two event kinds, PopupCancelButton 0 and PopupOKButton 1, and the element keys of one
 * window, numbered from 0.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group
{
	namespace PopupWindow
    {
		namespace FromGroupInner
		{
			public enum Kind
			{
				PopupCancelButton
				, PopupOKButton
			}
		}

		/// <summary>
		/// Each button is followed by its text key: OKButton 8 and OKBtnText 9, through
		/// CancelButton 12 and CancelText 13. Ilenoar is 14 and End is 15.
		/// </summary>
		public enum GroupKeys
		{
			None
			, Root
			, BgPanel
			, Window
			, TopBar
			, Title
			, Banner
			, Message
			, OKButton
			, OKBtnText
			, ConfirmButton
			, ConfirmBtnText
			, CancelButton
			, CancelText
			, Ilenoar
			, End
		}
    }
}
