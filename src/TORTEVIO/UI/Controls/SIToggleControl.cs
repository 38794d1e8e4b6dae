/*
 * Wraps a Unity Toggle on the same GameObject and forwards each value change, together with this
 * control, to UIGroup.OnValueChange. The Toggle, its Background child image and the Toggle's
 * graphic as an Image are cached on first use. The sprite setters do nothing when the matching
 * image is missing.
 */
namespace TORTEVIO.UI.Controls
{
    using U = UnityEngine;
    using K = TORTEVIO.UI.K;

    [U.RequireComponent(typeof(U.UI.Toggle))]
    public class SIToggleControl : SIPanelControl
    {
        private U.UI.Toggle _toggle;
        private U.UI.Image _background;
        private U.UI.Image _graphic;

        public U.UI.Toggle Toggle
        {
            get
            {
                if (_toggle == null) _toggle = GetComponent<U.UI.Toggle>();
                return _toggle;
            }
        }

        public U.UI.Image Background
        {
            get
            {
                if (_background == null)
                {
                    // Finds a direct child named Background; if none exists, the cache stays null
                    // and the search repeats on the next read.
                    var background = transform.Find("Background");
                    if (background != null)
                    {
                        _background = background.GetComponent<U.UI.Image>();
                    }
                }
                return _background;
            }
        }

        public U.UI.Image Graphic
        {
            get
            {
                if (_graphic == null)
                {
                    // The as cast gives null when the graphic is not an Image, which
                    // SetGraphicSprite then treats as no graphic.
                    _graphic = Toggle.graphic as U.UI.Image;
                }
                return _graphic;
            }
        }

        public bool GetIsOn() { return Toggle.isOn; }
        public void SetIsOn(bool b) { Toggle.isOn = b; }
        public void SetGraphicSprite(U.Sprite s)
        {
            if (Graphic == null) return;
            Graphic.sprite = s;
        }
        public void SetBackgroundSprite(U.Sprite s)
        {
            if (Background == null) return;
            Background.sprite = s;
        }

        protected override K.ControlType InnerGetControlType()
        {
            return K.ControlType.Toggle;
        }

        protected override void Init_Inner()
        {
            base.Init_Inner();

            // Added after base setup; changing the value through SetIsOn also raises
            // onValueChanged when the value actually changes, so it reaches UIGroup too.
            Toggle.onValueChanged.AddListener(OnValueChange);
        }


        public void OnValueChange(bool isOn)
        {
            // Passes this control along with the new state to the UIGroup.
            UIGroup.OnValueChange(this, isOn);
        }

    }
}
