/*
 * Concrete ContinueWindow: once all controls are initialised it queues one MgrCallTest1 call with
 * fixed arguments, while its display, control and update hooks do nothing.
 */
using UnityEngine;
namespace TORTEVIO.UI.Group.ContinueWindow
{
	using Event = TORTEVIO.UI.K;
	public sealed class ContinueWindow : ContinueWindow_AutoGen
	{
		protected override void VVUI_AfterAllControlInit()
		{
			// The call goes into FromGroups[(frameCount + 1) % 2], so on frame 10 it lands in
			// index 1.
			CallToMgr.MgrCallTest1(true, true, 10000000, "aaaaaaaaa", 5.0f);
		}

		protected override void VVUI_OnDisplay(Event.OnDisplay onDisplay)
		{
		
		}
        protected override void VVUI_OnControl(GroupKeys kind, Event.OnControl onControl)
		{
        
		}
        protected override void VVUI_OnUpdate()
        {
		
		}
	}
}
