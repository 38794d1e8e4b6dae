/*
 * An empty subclass of SIPanelControl; all behaviour comes from its base.
 */
using UnityEngine;

namespace TORTEVIO.UI.Controls
{
    public class PanelControl_AutoGen : SIPanelControl
    {
    }
}
