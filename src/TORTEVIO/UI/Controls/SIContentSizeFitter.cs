/*
 * Abstract panel control that reports ContentSizeFitter as its type and holds a Direction setting.
 * Its empty Init_Inner replaces the panel base's setup instead of calling it.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.RData;

namespace TORTEVIO.UI.Controls
{
    public abstract class SIContentSizeFitter : SIPanelControl
    {
        public enum DirectionKind
        {
            Vertical,
            Horizontal,
        }

        public DirectionKind Direction;

        protected override TORTEVIO.UI.K.ControlType InnerGetControlType()
        {
            return TORTEVIO.UI.K.ControlType.ContentSizeFitter;
        }

        protected override void Init_Inner()
        {
        }
    };
}
