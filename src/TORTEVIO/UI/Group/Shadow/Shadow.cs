/*
 * A group with all four hooks left empty, so it adds no behaviour of its own to Shadow_AutoGen.
 */
using UnityEngine;
using TORTEVIO.UI.Controls;

namespace TORTEVIO.UI.Group.Shadow
{
    /// <summary>그룹의 이벤트 루틴</summary>
    public sealed class Shadow : Shadow_AutoGen
    {
        protected override void VVUI_AfterAllControlInit()
        {
        }

        protected override void VVUI_OnDisplay(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
        }



        protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl)
        {
        }

        protected override void VVUI_OnUpdate()
        {
 
        }

    }
}
