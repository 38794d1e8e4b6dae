/*
 * An empty subclass of SITextControl; all behaviour comes from its base.
 */
using UnityEngine;
using UnityEngine.UI;


namespace TORTEVIO.UI.Controls
{
    public class TextControl_AutoGen : SITextControl
    {
    }
}
