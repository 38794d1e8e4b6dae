namespace TORTEVIO.UI
{
    using U = UnityEngine;

    /// <summary>
    /// 卷軸物件元件
    /// </summary>
    public abstract class IScrollItem
    {
        /// <summary>
        /// 元件陣列
        /// </summary>
        private Controls.IControl[] _controls;
        /// <summary>
        /// 實際上的 Gameobject
        /// </summary>
        public U.GameObject GameObject;

        /// <summary>
        /// Read only when Controls is first created; later changes to KeyLength do not resize the
        /// array.
        /// </summary>
        public abstract int KeyLength { get; }
        /// <summary>
        /// The array starts with every slot null; subclasses fill it.
        /// </summary>
        public Controls.IControl[] Controls { get { if (_controls == null) { _controls = new Controls.IControl[KeyLength]; } return _controls; } }

        /// <summary>
        /// 物件的index值
        /// </summary>
        public int Index { get; private set; }
        /// <summary>
        /// 額外的參數
        /// </summary>
        public int Extra { get; set; }

        /// <summary>
        /// 設定目前在卷軸中的位置
        /// </summary>
        public void SetIndex(int rhs)
        {
            // Set anew when the item is reused at another place in the scroll.
            Index = rhs;
        }


        /// <summary>
        /// 字串轉換 group key 的 index
        /// </summary>
        public virtual int TextToGroupKeysIndex(string name){ return 0; }

    } // IScrollItem
} // TORTEVIO.UI
