/*
 * Animates a penguin UI object toward a target position, scale and color over one unit of
 * accumulated time. A caller sets the target with SetDest and then calls SetMoveObject repeatedly
 * with a time step. The first step captures the current position, scale and color as the start.
 * Each step then lerps toward the target until the accumulated time reaches 1, when the target
 * values are snapped and the timer resets. HideObject parks the object in the Hide state, in which
 * SetMoveObject does nothing. The penguin image and its shadow are found among the children by
 * name.
 */
namespace TORTEVIO.UI.Controls
{
    using U = UnityEngine;
    using K = TORTEVIO.UI.K;
    using Sprite = TORTEVIO.Sprite;

    /// <summary>
    /// 企鵝物件Control
    /// </summary>
    public abstract class SIPenguinObjControl : SIPanelControl
    {
        /// <summary>
        /// Length of one move in the units passed to SetMoveObject; _time is used directly as the
        /// lerp parameter, so this is also where t ends.
        /// </summary>
        private const float MaxMoveTime = 1f;
        /// <summary>
        /// Zero means the next SetMoveObject call captures new start values; SetDest, HideObject
        /// and the final snap all reset it.
        /// </summary>
        private float _time;
        private PenguinColor _penguinColor;
        private PenguinObjectDir _dir;
        private PenguinObjectState _state;
        /// <summary>
        /// 物件名稱備份
        /// </summary>
        [U.SerializeField]
        [U.HideInInspector]
        public string _spriteNameBackUp;
        private U.UI.Image _shadow;
        private U.UI.Image _image;
        /// <summary>
        /// 圖檔的資訊
        /// </summary>
        private Sprite.T.Info _sprietInfo;         // 圖檔的資訊
        /// <summary>
        /// 圖片物件的RectTransform
        /// </summary>
        private U.RectTransform _childRt;

        /// <summary>
        /// Target of the current move, set by SetDest; the _current fields below hold the start
        /// captured when _time is 0.
        /// </summary>
        private U.Vector2 _dest;
        private U.Vector2 _current;
        private U.Color _destColor;
        private U.Color _currentColor;
        private float _destScale;
        private float _currentScale;

        public PenguinColor ColorPenguin
        {
            get { return _penguinColor; }
            set { _penguinColor = value; }
        }
        public PenguinObjectDir Dir
        {
            get { return _dir; }
            set { _dir = value; }
        }
        public PenguinObjectState State
        {
            get { return _state; }
            set { _state = value; }
        }
        public U.Vector3 WorldPosition { get { return transform.position; } }
        public U.Vector2 anchoredPosition
        {
            get { return RectTransform.anchoredPosition; }
            set { RectTransform.anchoredPosition = value; }
        }
        public U.Vector3 localScale
        {
            get { return RectTransform.localScale; }
            set { RectTransform.localScale = value; }
        }

        public string SpriteNameBackUp
        {
            get
            {
                if (string.IsNullOrEmpty(_spriteNameBackUp))
                {
                    if (Image != null && Image.sprite != null)
                    {
                        _spriteNameBackUp = Image.sprite.name;
                    }
                }
                return _spriteNameBackUp;
            }
            set { _spriteNameBackUp = value; }
        }

        private void SetImage()
        {
            if (_image != null) return;

            // Scans all children by name: a child named PenguinImage supplies the image and one
            // named Shadow supplies the shadow; if names repeat, the last match wins.
            for (int i = 0; i < transform.childCount; i++)
            {
                var item = transform.GetChild(i);
                if (item.name == "PenguinImage")
                {
                    _image = item.GetComponent<U.UI.Image>();
                }
                else if (item.name == "Shadow")
                {
                    _shadow = item.GetComponent<U.UI.Image>();
                }
            }
        }
        public U.UI.Image Image
        {
            get
            {
                // SetImage returns early once _image is set, so _shadow is filled only on the call
                // that finds the image.
                if (_image == null) SetImage();
                return _image;
            }
        }
        public Sprite.T.Info SprietInfo { get { return _sprietInfo; } }
        public void SetSprietInfoAndUpdataSprite(Sprite.T.Info info) { _sprietInfo = info; }

        /// <summary>
        /// Found by the same PenguinImage name as the image, so rotation applies to the penguin
        /// picture and not to the shadow.
        /// </summary>
        public U.RectTransform ChildRt
        {
            get
            {
                if (_childRt == null)
                {
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        var item = transform.GetChild(i);
                        if (item.name == "PenguinImage")
                        {
                            _childRt = item.GetComponent<U.RectTransform>();
                        }
                    }
                }
                return _childRt;
            }
        }

        public bool SpriteEnabled
        {
            get { return Image.enabled; }
            set
            {
                Image.enabled = value;
                // The shadow is toggled together with the image; reading Image on the line above
                // has already run SetImage, which is what fills _shadow.
                _shadow.enabled = value;
            }
        }

        public void SetSprite(U.Sprite sprite)
        {
            Image.sprite = sprite;
            _spriteNameBackUp = sprite.name;
        }
        public U.Color GetColor()
        {
            return Image.color;
        }
        public void SetColor(U.Color c)
        {
            // Tints only the penguin image, not the shadow.
            Image.color = c;
        }

        protected override K.ControlType InnerGetControlType()
        {
            return K.ControlType.PenguinObject;
        }

        protected override void Init_Inner()
        {
            InitObject();
            base.Init_Inner();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitObject()
        {
            // Faces left by default; the direction decides which way the Select state tilts the
            // image.
            Dir = PenguinObjectDir.Left;
            HideObject();
        }

        /// <summary>
        /// 設定終點
        /// </summary>
        public void SetDest(U.Vector3 dest, float scale, U.Color c)
        {
            _dest = dest;
            _destScale = scale;
            _destColor = c;
            _time = 0;
        }

        /// <summary>
        /// 隱藏物件
        /// </summary>
        public void HideObject()
        {
            State = PenguinObjectState.Hide;
            anchoredPosition = global::C.Game.PenguinObjectHidePos;
            // The color set here becomes the start color of the next move, which decides whether
            // color is lerped at all.
            SetColor(global::C.Ui.ShadowPer60);
            // Clears any tilt left from a Select move.
            ChildRt.localRotation = U.Quaternion.Euler(0, 0, 0);
            _time = 0;
        }

        public bool IsDest()
        {
            // Uses Vector2 equality, which Unity treats as approximate; the final snap in
            // SetMoveObject sets the position to _dest exactly.
            return anchoredPosition == _dest;
        }

        /// <summary>
        /// 更新物件設定
        /// </summary>
        public void SetMoveObject(float time)
        {
            // Hidden objects are neither animated nor advanced in time.
            if (State == PenguinObjectState.Hide)
                return;

            // Start of a move: captures where position, scale and color lerp from.
            if (_time == 0)
            {
                _current = anchoredPosition;
                // Only the x component is read as the start scale, and the scale is written back
                // uniformly.
                _currentScale = localScale.x;
                _currentColor = GetColor();

                // Only the Select state tilts the image, +15 degrees for Left and -15 otherwise;
                // the tilt is set once per move and stays until HideObject.
                if (State == PenguinObjectState.Select)
                {
                    if (Dir == PenguinObjectDir.Left)
                    {
                        ChildRt.localRotation = U.Quaternion.Euler(0, 0, 15);
                    }
                    else
                    {
                        ChildRt.localRotation = U.Quaternion.Euler(0, 0, -15);
                    }
                }

            }

            if (_time < MaxMoveTime)
            {
                // Time is added before lerping, so the first step already moves. For example,
                // steps of 0.25 give t = 0.25, 0.5, 0.75 and 1.0, and the fifth call snaps and
                // resets.
                _time += time;

                // Lerp clamps t to 1, so a step that overshoots still lands on the target.
                RectTransform.anchoredPosition = U.Vector2.Lerp(_current, _dest, _time);
                var scale = U.Mathf.Lerp(_currentScale, _destScale, _time);
                localScale = U.Vector3.one * scale;

                // If the move started from white, color is left untouched for the whole move,
                // including the final snap.
                if (_currentColor != global::C.Ui.White)
                    SetColor((U.Color.Lerp(_currentColor, _destColor, _time)));
            }
            else
            {
                RectTransform.anchoredPosition = _dest;
                localScale = U.Vector3.one * _destScale;

                if (_currentColor != global::C.Ui.White)
                    SetColor(_destColor);

                // The next call recaptures the start, which by then equals the target, so further
                // calls keep the object at the target until SetDest gives a new one.
                _time = 0;
            }
        }
    }
}
