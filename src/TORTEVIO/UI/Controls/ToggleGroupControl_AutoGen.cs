/*
 * An empty subclass of SIToggleGroupControl; all behaviour comes from its base.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.UnityShare;

namespace TORTEVIO.UI.Controls
{
    public class ToggleGroupControl_AutoGen : SIToggleGroupControl
    {
    }
}
