/*
 * The concrete logo panel group leaves every hook empty, so all its behaviour comes from
 * LogoPanel_AutoGen and the base group.
 */
using UnityEngine;
using TORTEVIO.VVAttribute.T;
using T;

namespace TORTEVIO.UI.Group.LogoPanel
{
    public sealed class LogoPanel : LogoPanel_AutoGen
    {
        protected override void VVUI_AfterAllControlInit()
        {

        }

        protected override void VVUI_OnDisplay(UI.K.OnDisplay onDisplay)
        {

        }

        protected override void VVUI_OnControl(GroupKeys kind, UI.K.OnControl onControl)
        {

        }

        protected override void VVUI_OnUpdate()
        {

        }
    }
}
