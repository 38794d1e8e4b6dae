/*
 * An empty subclass of SIImageControl; all behaviour comes from its base.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TORTEVIO.UI.Controls
{
    public class ImageControl_AutoGen : SIImageControl
    {
    }
}
