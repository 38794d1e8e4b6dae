/*
 * Wraps a Unity UI Text on the same GameObject as a control, with lazily cached Text and
 * CanvasRenderer lookups. It exposes getters for the text and color, and setters for text,
 * visibility, width, color, font size and alignment.
 */
namespace TORTEVIO.UI.Controls
{
    using U = UnityEngine;
    using K = TORTEVIO.UI.K;

    [U.RequireComponent(typeof(U.UI.Text))]
    [U.RequireComponent(typeof(U.CanvasRenderer))]
    public abstract class SITextControl : SIPanelControl
    {
        private U.UI.Text _text;
        private U.CanvasRenderer _canvasRenderer;

        protected U.UI.Text Text
        {
            get
            {
                // RequireComponent keeps a Text on the object, so this lookup finds it on first
                // use and the result is cached.
                if (_text == null) _text = GetComponent<U.UI.Text>();
                return _text;
            }
        }
        protected U.CanvasRenderer CanvasRenderer
        {
            get
            {
                if (_canvasRenderer == null) _canvasRenderer = GetComponent<U.CanvasRenderer>();
                return _canvasRenderer;
            }
        }

        protected override void Init_Inner()
        {
            base.Init_Inner();
        }

        public U.Color GetColor() { return Text.color; }
        public string GetText() { return Text.text; }



        public void SetText(string rhs) { Text.text = rhs; }
        public void SetEnable(bool b) { Text.enabled = b; }
        /// <summary>
        /// Resizes horizontally around the current anchors, leaving the height unchanged.
        /// </summary>
        public void SetWidth(float width) { Text.rectTransform.SetSizeWithCurrentAnchors(U.RectTransform.Axis.Horizontal, width); }
        public void SetColor(U.Color c) { Text.color = c; }
        /// <summary>
        /// Sets both the font size and the best-fit maximum, so with best fit on, text can shrink
        /// but never grows past the requested size.
        /// </summary>
        public void SetFontSize(int size)
        {
            Text.fontSize = size;
            Text.resizeTextMaxSize = size;
        }

        protected override K.ControlType InnerGetControlType()
        {
            return K.ControlType.Text;
        }
        public void SetAlignment(U.TextAnchor textAnchor)
        {
            // Writes only when the alignment differs.
            if (Text.alignment != textAnchor)
                Text.alignment = textAnchor;
        }
    }
}
