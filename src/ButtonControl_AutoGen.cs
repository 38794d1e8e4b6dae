/*
 * An empty button control that inherits everything from SIButtonControl.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ButtonControl_AutoGen : TORTEVIO.UI.Controls.SIButtonControl
{
}
