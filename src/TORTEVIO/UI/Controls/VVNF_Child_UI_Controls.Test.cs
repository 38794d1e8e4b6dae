/*
 * A sealed, empty subclass of SIContentSizeFitter that cannot be derived from further.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TORTEVIO.UI.Controls
{
    public sealed class ContentSize_AutoGen : SIContentSizeFitter
    {
    }
}
