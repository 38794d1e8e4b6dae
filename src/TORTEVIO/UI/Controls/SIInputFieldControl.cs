/*
 * Extends the image control with a Unity InputField on the same GameObject. It caches the field,
 * its placeholder Text and its text component on first use. It exposes setters for the value, the
 * placeholder text, the width and the two text colors.
 */
namespace TORTEVIO.UI.Controls
{
    using U = UnityEngine;
    using K = TORTEVIO.UI.K;

    /// <summary>
    /// InputField 控制元件
    /// </summary>
    [U.RequireComponent(typeof(U.UI.InputField))]
    public class SIInputFieldControl : SIImageControl
    {
        private U.UI.InputField _inputField;
        private U.UI.Text _placeholder;
        private U.UI.Text _textComponent;

        public U.UI.InputField InputField
        {
            get
            {
                if (_inputField == null) _inputField = GetComponent<U.UI.InputField>();
                return _inputField;
            }
        }

        public U.UI.Text Placeholder
        {
            get
            {
                // Takes the Text from the field's placeholder graphic; if that graphic has no
                // Text, the cache stays null and the lookup repeats on the next read.
                if (_placeholder == null) _placeholder = InputField.placeholder.GetComponent<U.UI.Text>();
                return _placeholder;
            }
        }

        public U.UI.Text TextComponent
        {
            get
            {
                // Caches the field's own text component on first use.
                if (_textComponent == null) _textComponent = InputField.textComponent;
                return _textComponent;
            }
        }

        protected override K.ControlType InnerGetControlType()
        {
            return K.ControlType.InputField;
        }
        protected override void Init_Inner()
        {
            base.Init_Inner();
        }

        public void SetText(string rhs)
        {
            // Sets the field's value through the InputField rather than writing to its Text
            // component directly.
            InputField.text = rhs;
        }
        public void SetPlaceholderText(string rhs)
        {
            Placeholder.text = rhs;
        }
        public void SetWidth(float width)
        {
            // Applies the width along the horizontal axis to the RectTransform of the field's
            // target image, keeping the current anchors.
            InputField.image.rectTransform.SetSizeWithCurrentAnchors(U.RectTransform.Axis.Horizontal, width);
        }

        public void SetTextColor(U.Color c)
        {
            TextComponent.color = c;
        }
        public void SetPlaceholderColor(U.Color c)
        {
            Placeholder.color = c;
        }
    }
}
