/*
 * An empty subclass of SIToggleControl; all behaviour comes from its base.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TORTEVIO.UnityShare;

namespace TORTEVIO.UI.Controls
{
    public class ToggleControl_AutoGen : SIToggleControl
    {
    }
}
