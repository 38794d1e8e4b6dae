/*
 * An empty subclass of SISliderControl; all behaviour comes from its base.
 */
using UnityEngine;
using UnityEngine.UI;


namespace TORTEVIO.UI.Controls
{
    public class SliderControl_AutoGen : SISliderControl
    {
    }
}
