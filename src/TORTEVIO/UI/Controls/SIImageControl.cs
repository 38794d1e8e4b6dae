/*
 * Wraps a Unity UI Image on the same GameObject as a control, with lazily cached Image and
 * CanvasRenderer lookups and thin getters and setters for sprite, color and native size. SetSprite
 * also records the sprite's name in a serialized backup field. SpriteNameBackUp falls back to the
 * current sprite's name when that field is null or empty.
 */
namespace TORTEVIO.UI.Controls
{
    using U = UnityEngine;
    using K = TORTEVIO.UI.K;
    using Sprite = TORTEVIO.Sprite;

    /// <summary>
    /// RequireComponent keeps an Image and a CanvasRenderer on the object, which the GetComponent
    /// lookups below rely on.
    /// </summary>
    [U.RequireComponent(typeof(U.UI.Image))]
    [U.RequireComponent(typeof(U.CanvasRenderer))]
    public abstract class SIImageControl : SIPanelControl
    {
        /// <summary>
        /// 物件名稱備份
        /// </summary>
        [U.SerializeField]
        [U.HideInInspector]
        public string _spriteNameBackUp;
        private U.UI.Image _image;
        private U.CanvasRenderer _canvasRenderer;

        /// <summary>
        /// 圖片的ID_訊息
        /// </summary>
        private Sprite.T.Info _sprietInfo;        // 精靈的資訊

        public string SpriteNameBackUp
        {
            get
            {
                // Fills the backup from the current sprite only when it is null or empty, and
                // stores the result.
                if (string.IsNullOrEmpty(_spriteNameBackUp))
                {
                    if (Image != null && Image.sprite != null)
                        _spriteNameBackUp = Image.sprite.name;
                }
                return _spriteNameBackUp;
            }
            set { _spriteNameBackUp = value; }
        }

        public U.UI.Image Image
        {
            get
            {
                if (_image == null) _image = GetComponent<U.UI.Image>();
                return _image;
            }
        }

        public U.CanvasRenderer CanvasRenderer
        {
            get
            {
                if (_canvasRenderer == null) _canvasRenderer = GetComponent<U.CanvasRenderer>();
                return _canvasRenderer;
            }
        }

        public bool SpriteEnabled
        {
            get { return Image.enabled; }
            set
            {
                // Writes only when the state changes, which avoids a redundant assignment to the
                // Image.
                if (Image.enabled != value)
                {
                    Image.enabled = value;
                }
            }
        }

        public Sprite.T.Info SprietInfo { get { return _sprietInfo; } }
        /// <summary>
        /// Stores the info only; the Image's sprite is left as it is.
        /// </summary>
        public void SetSprietInfoAndUpdataSprite(Sprite.T.Info info) { _sprietInfo = info; }

        protected override K.ControlType InnerGetControlType()
        {
            return K.ControlType.Image;
        }

        protected override void Init_Inner()
        {
            base.Init_Inner();
        }

        public U.Sprite GetSprite()
        {
            return Image.sprite;
        }

        public void SetSprite(U.Sprite sprite)
        {
            Image.sprite = sprite;
            // Keeps the serialized backup name in step with the sprite that is now shown.
            _spriteNameBackUp = sprite.name;
        }

        public U.Color GetColor()
        {
            return Image.color;
        }
        public void SetColor(U.Color c)
        {
            Image.color = c;
        }
        public void SetNativeSize()
        {
            // Resizes the RectTransform to the pixel size of the current sprite.
            Image.SetNativeSize();
        }
    }
}
