using UnityEngine;

namespace TORTEVIO.Window.Form
{
    public static class K
    {

		public enum MessageBoxButtons
		{
			None= 0,  //无按钮					
			Cancel = 1, //取消按钮
			Yes = 2, //是按钮
			YesNo = 3, //是和否按钮
			YesNoCancel = 4, //是否和取消按钮
			YesCancel= 5, //是和取消按钮
			/// <summary>
			/// End marks the range end after the real button sets, not a selectable set.
			/// </summary>
			End= 6,
		}


	}
}
