/*
 * Wraps the Slider on the same GameObject and lets callers get and set the sprites of its
 * background, fill and handle images. Each image is looked up on first access and cached: the
 * background by a child named Background, and the fill and handle from the Slider's fillRect and
 * handleRect.
 */
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.UI.K;



namespace TORTEVIO.UI.Controls
{
    /// <summary>
    /// RequireComponent makes Unity add a Slider alongside this control, so the Slider getter finds
    /// one on this object.
    /// </summary>
    [RequireComponent(typeof(Slider))]
    public class SliderControl : SIPanelControl
    {
        private Slider _slider = null;
        public Slider Slider
        {
            get
            {
                if (_slider == null)
                {
                    _slider = GetComponent<Slider>();
                }
                return _slider;
            }
        }
        private Image _background = null;
        public Image Background
        {
            get
            {
                if (_background == null)
                {
                    // transform.Find matches a direct child named Background. If there is none,
                    // the property stays null and the background sprite accessors throw
                    // NullReferenceException.
                    Transform t = transform.Find("Background");
                    if (t != null)
                    {
                        _background = t.GetComponent<Image>();
                    }
                }
                return _background;
            }
        }
        private Image _fillImage = null;
        public Image FillImage
        {
            get
            {
                if (_fillImage == null)
                {
                    // Throws if the Slider has no fillRect assigned. While the result is null, the
                    // lookup is repeated on each access.
                    _fillImage = Slider.fillRect.GetComponent<Image>();
                }
                return _fillImage;
            }
        }

        private Image _handleImage = null;
        public Image HandleImage
        {
            get
            {
                if (_handleImage == null)
                {
                    // Same lookup as the fill image, through the Slider's handleRect.
                    _handleImage = Slider.handleRect.GetComponent<Image>();
                }
                return _handleImage;
            }

        }

        protected override ControlType InnerGetControlType()
        {
            return ControlType.Slider;
        }

        /// <summary>
        /// Only runs the base initialization.
        /// </summary>
        protected override void Init_Inner()
        {
            base.Init_Inner();
        }

        public UnityEngine.Sprite GetBackgroundSprite()
        {
            return Background.sprite;
        }

        public void SetBackgroundSprite(UnityEngine.Sprite sprite)
        {
            Background.sprite = sprite;
        }

        public UnityEngine.Sprite GetFillImageSprite()
        {
            return FillImage.sprite;
        }

        public void SetFillImageSprite(UnityEngine.Sprite sprite)
        {
            FillImage.sprite = sprite;
        }

        public UnityEngine.Sprite GetHandleImageSprite()
        {
            return HandleImage.sprite;
        }

        public void SetHandleImageSprite(UnityEngine.Sprite sprite)
        {
            HandleImage.sprite = sprite;
        }
    }
}
