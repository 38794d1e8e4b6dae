/*
 * Wraps a Unity Slider on the same GameObject, caching it on first use. It also gives access to
 * the sprite of the fill image, found by name as the child Fill under the child Fill Area.
 */
namespace TORTEVIO.UI.Controls
{
    using U = UnityEngine;

    [U.RequireComponent(typeof(U.UI.Slider))]
    public abstract class SISliderControl : SIPanelControl
    {
        private U.UI.Image _image;
        private U.UI.Slider _slider;

        private void SetImage()
        {
            if (_image != null) return;

            // Searches two levels by name; without a Fill Area/Fill pair, _image stays null and
            // every Sprite read or SetSprite call repeats the search.
            for (int i = 0; i < transform.childCount; i++)
            {
                var item = transform.GetChild(i);
                if (item.name == "Fill Area")
                {
                    for (int j = 0; j < item.transform.childCount; j++)
                    {
                        var child = item.transform.GetChild(j);
                        if (child.name == "Fill")
                        {
                            _image = child.GetComponent<U.UI.Image>();
                        }
                    }
                }
            }
        }

        public void SetSliderValue(float normal)
        {
            // Unity clamps the value to the slider's min and max, so with a maxValue of 10 a value
            // of 12 becomes 10.
            Slider.value = normal;
        }

        public float SliderValue
        {
            get { return Slider.value; }
        }

        public float SliderMaxValue
        {
            get { return Slider.maxValue; }
            set { Slider.maxValue = value; }
        }

        public U.UI.Slider Slider
        {
            get
            {
                if (_slider == null) _slider = GetComponent<U.UI.Slider>();
                return _slider;
            }
        }

        public U.Sprite Sprite
        {
            get
            {
                SetImage();
                return _image == null ? null : _image.sprite;
            }
        }

        public void SetSprite(U.Sprite sprite)
        {
            SetImage();
            // Without a fill image, the sprite is ignored.
            if (_image == null) return;

            _image.sprite = sprite;
        }
    }
}
