/*
 * An empty subclass of SIInputFieldControl; all behaviour comes from its base.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TORTEVIO.UI.Controls
{
    public class InputFieldControl_AutoGen : SIInputFieldControl
    {
    }
}
