/*
 * Moves a falling UI object down the screen each frame. Unless the object is a bad object, it also
 * spins its first child image. A caller starts a fall with SetDropStart, which sets the Drop
 * state, the anchored start position and the speed. Update then calls SetMoveObject every frame,
 * which rebuilds cached rotation and fall vectors when the speed changes and advances them by the
 * animation-dependent delta time. Once the anchored y drops below -570, InitObject sends the
 * object back to the hide position in the Hide state. The image and its RectTransform are looked
 * up lazily on the first child.
 */
namespace TORTEVIO.UI.Controls
{
    using U = UnityEngine;
    using T = global::T.Unity;
    using K = TORTEVIO.UI.K;
    using Sprite = TORTEVIO.Sprite;

    /// <summary>
    /// 下落物體Control
    /// </summary>
    public abstract class SIDropObjControl : SIPanelControl
    {
        /// <summary>
        /// Compared against BadObject in Init_Inner to decide whether the child image rotates while
        /// falling.
        /// </summary>
        public T.Tags _type;

        private bool _isRotate;
        private U.Vector3 _rotate;
        private U.Vector2 _down;
        private DropObjectState _state;
        private float _moveSpeed = 1;
        /// <summary>
        /// Last speed the cached _rotate and _down vectors were built from; SetMoveObject compares
        /// it with _moveSpeed to decide when to rebuild them.
        /// </summary>
        private float _speed = float.MinValue;

        /// <summary>
        /// 物件名稱備份
        /// </summary>
        [U.SerializeField]
        [U.HideInInspector]
        public string _spriteNameBackUp;
        private U.UI.Image _image;
        /// <summary>
        /// 圖片物件的RectTransform
        /// </summary>
        private U.RectTransform _childRt;
        private bool _doMove;

        /// <summary>
        /// 圖檔的資訊
        /// </summary>
        private Sprite.T.Info _sprietInfo;         // 圖檔的資訊

        public DropObjectState State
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

        public string SpriteNameBackUp
        {
            get
            {
                // When no backup name is set, it falls back to the current sprite's name and
                // stores it, so later reads skip the lookup.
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

            // Only the first child is taken as the holder of the Image.
            var child = transform.GetChild(0);
            if (child != null)
            {
                _image = child.GetComponent<U.UI.Image>();
            }
        }
        public U.UI.Image Image
        {
            get
            {
                if (_image == null) SetImage();
                return _image;
            }
        }

        public U.RectTransform ChildRt
        {
            get
            {
                if (_childRt == null)
                {
                    var child = transform.GetChild(0);
                    if (child != null)
                    {
                        _childRt = child.GetComponent<U.RectTransform>();
                    }
                }
                return _childRt;
            }
        }

        public bool SpriteEnabled
        {
            get { return Image.enabled; }
            set { Image.enabled = value; }
        }

        public bool DoMove
        {
            get { return _doMove; }
            set { _doMove = value; }
        }

        public Sprite.T.Info SprietInfo { get { return _sprietInfo; } }
        public void SetSprietInfoAndUpdataSprite(Sprite.T.Info info) { _sprietInfo = info; }

        protected override K.ControlType InnerGetControlType()
        {
            return K.ControlType.DropObject;
        }

        protected override void Init_Inner()
        {
            // Every type other than BadObject rotates; a BadObject falls straight without
            // spinning.
            _isRotate = _type != T.Tags.BadObject;
            // Parks the object in Hide at the hide position before the base initialization runs.
            InitObject();
            base.Init_Inner();
        }

        /// <summary>
        /// 更新物件位置
        /// </summary>
        private void Update()
        {
            SetMoveObject();
        }

        public void SetSprite(U.Sprite sprite)
        {
            Image.sprite = sprite;
            // Keeps the serialized backup name in step with the sprite that is now shown.
            _spriteNameBackUp = sprite.name;
        }

        /// <summary>
        /// 初始物件
        /// </summary>
        public void InitObject()
        {
            State = DropObjectState.Hide;
            anchoredPosition = global::C.Game.DropObjectHidePos;
            // DoMove is turned back on at every reset, so an object that was held still moves
            // again on its next drop.
            DoMove = true;
        }

        /// <summary>
        /// 設定drop開始
        /// </summary>
        public void SetDropStart(U.Vector2 pos, float speed)
        {
            State = DropObjectState.Drop;
            anchoredPosition = pos;
            // SetMoveObject picks up the new speed on the next frame and rebuilds the rotation and
            // fall vectors from it.
            _moveSpeed = speed;
        }

        private void SetMoveObject()
        {
            if (_state == DropObjectState.Drop)
            {
                // InitObject does not end this method, so after a reset the movement below is
                // still applied once, starting from the hide position.
                if (anchoredPosition.y < -570)
                    InitObject();

                // With DoMove false the object stays in Drop but neither moves nor rotates; the
                // reset check above still runs.
                if (!DoMove)
                    return;

                bool isChange = false;
                // The call sets isChange from the two speeds. When it is set, the vectors are
                // rebuilt once and then reused until the speed changes again.
                global::Utl.Common.IsDifference(_speed, _moveSpeed, ref isChange);
                if (isChange)
                {
                    // Both vectors scale with speed. At speed 2 the image turns 2 degrees around
                    // -z (clockwise) and falls 2 units per unit of delta time.
                    _rotate = U.Vector3.back * _moveSpeed;
                    _down = U.Vector2.down * _moveSpeed;
                    _speed = _moveSpeed;
                }

                // 更新(旋轉和移動)
                if (_isRotate)
                {
                    if (ChildRt.rotation.z > -360)
                    {
                        // Rotation and fall both use the same DependanceAnimation delta time.
                        ChildRt.Rotate(_rotate * Melvania.Timer.DeltaTime(Melvania.Timer.Type.DependanceAnimation));
                    }
                    else
                        ChildRt.rotation = U.Quaternion.Euler(0, 0, 0);
                }

                // Falls by speed times delta time each frame; for example, speed 300 with a delta
                // of 0.02 drops 6 units.
                anchoredPosition += _down * Melvania.Timer.DeltaTime(Melvania.Timer.Type.DependanceAnimation);
            }
        }
    }


}
