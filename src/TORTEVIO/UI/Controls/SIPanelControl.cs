/*
 * Base for the panel-style controls. It reports the Panel control type, has an empty Init_Inner
 * that subclasses chain to, and caches the object's RectTransform on first access.
 */
namespace TORTEVIO.UI.Controls
{
    using U = UnityEngine;
    using K = TORTEVIO.UI.K;

    /// <summary>
    /// 基本Panel Control
    /// </summary>
    public abstract class SIPanelControl : IControl
    {
        private U.RectTransform _rectTransform;

        protected override K.ControlType InnerGetControlType()
        {
            return K.ControlType.Panel;
        }

        /// <summary>
        /// Empty, so subclasses may call base.Init_Inner before or after their own setup.
        /// </summary>
        protected override void Init_Inner()
        {
        }

        public U.RectTransform RectTransform
        {
            get
            {
                if (_rectTransform == null) _rectTransform = GetComponent<U.RectTransform>();
                return _rectTransform;
            }
        }
    }
}
