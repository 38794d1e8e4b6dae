/*
 * Gives PopupWindow typed access to its controls, its local sprites and the UI manager, and
 * forwards framework callbacks to the subclass hooks. Each control property reads a fixed slot of
 * Controls, from 1 to 14, cast with as, so a slot holding another type yields null. After all
 * controls initialize, RegisteExternCall runs before the subclass's VVUI_AfterAllControlInit, and
 * OnDisplay is passed straight through. GroupIndex returns the same EnumToIndex value that
 * CallToMgr writes into its headers for this group.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.K;
using TORTEVIO.UI.Group.PopupWindow;

namespace TORTEVIO.UI.Group.PopupWindow
{
    public abstract partial class PopupWindow_AutoGen : IUIGroup<GroupKeys>
    {
        protected abstract void VVUI_AfterAllControlInit();

        #region Property

        /// <summary>
        /// Slot numbering starts at 1; GroupKeyLength's 15 covers slots 0 through 14.
        /// </summary>
        public TORTEVIO.UI.Controls.PanelControl_AutoGen Root
        {
            get { return this.Controls[1] as TORTEVIO.UI.Controls.PanelControl_AutoGen; }
        }

        public TORTEVIO.UI.Controls.ImageControl_AutoGen BgPanel
        {
            get { return this.Controls[2] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
        }

        public TORTEVIO.UI.Controls.ImageControl_AutoGen Window
        {
            get { return this.Controls[3] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
        }

        public TORTEVIO.UI.Controls.ImageControl_AutoGen TopBar
        {
            get { return this.Controls[4] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
        }

        public TORTEVIO.UI.Controls.TextControl_AutoGen Title
        {
            get { return this.Controls[5] as TORTEVIO.UI.Controls.TextControl_AutoGen; }
        }

        public TORTEVIO.UI.Controls.ImageControl_AutoGen Banner
        {
            get { return this.Controls[6] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
        }

        public TORTEVIO.UI.Controls.TextControl_AutoGen Message
        {
            get { return this.Controls[7] as TORTEVIO.UI.Controls.TextControl_AutoGen; }
        }

        public ButtonControl_AutoGen OKButton
        {
            get { return this.Controls[8] as ButtonControl_AutoGen; }
        }

        public TORTEVIO.UI.Controls.TextControl_AutoGen OKBtnText
        {
            get { return this.Controls[9] as TORTEVIO.UI.Controls.TextControl_AutoGen; }
        }

        public ButtonControl_AutoGen ConfirmButton
        {
            get { return this.Controls[10] as ButtonControl_AutoGen; }
        }

        public TORTEVIO.UI.Controls.TextControl_AutoGen ConfirmBtnText
        {
            get { return this.Controls[11] as TORTEVIO.UI.Controls.TextControl_AutoGen; }
        }

        public ButtonControl_AutoGen CancelButton
        {
            get { return this.Controls[12] as ButtonControl_AutoGen; }
        }

        public TORTEVIO.UI.Controls.TextControl_AutoGen CancelText
        {
            get { return this.Controls[13] as TORTEVIO.UI.Controls.TextControl_AutoGen; }
        }

        public TORTEVIO.UI.Controls.ImageControl_AutoGen Ilenoar
        {
            get { return this.Controls[14] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
        }

        protected override void VVUI_AfterAllControlInitForAutoGen()
        {
            RegisteExternCall();

            VVUI_AfterAllControlInit();
        }

        protected override void VVUI_OnDisplayForAutoGen(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            VVUI_OnDisplay(onDisplay);
        }

        #endregion

        #region Inner Sprite

        /// <summary>
        /// Created on first access and reused afterwards for this group.
        /// </summary>
        public InnerLocalSprite LocalSprite
        {
            get
            {
                if (_localSprite == null)
                {
                    _localSprite = new InnerLocalSprite(this);
                }
                return _localSprite;
            }
        }
        private InnerLocalSprite _localSprite;
        public class InnerLocalSprite
        {
            /// <summary>
            /// Maps each Info value to its atlas slot. Here every entry equals its own position, so
            /// Info.Ilenoar (4) reads atlas slot 4.
            /// </summary>
            public static readonly int[]
                s_SpriteStartIndices =
                {  0,  1,  2,  3,  4,  5};
    
                public enum Info
                {
                    Banner  = 0,
                    Board   = 1,
                    Button  = 2,
                    Empty   = 3,
                    Ilenoar = 4,
                    TopBar  = 5,
                }
    
            private IUIGroup<GroupKeys> _group;
            
            public InnerLocalSprite(IUIGroup<GroupKeys> group)
            {
                _group = group;
            }

            /// <summary>
            /// Each property looks up the atlas through the group on every call, so no sprite is
            /// cached in this class.
            /// </summary>
            public UnityEngine.Sprite Banner { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[0]]; } }
            public UnityEngine.Sprite Board { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[1]]; } }
            public UnityEngine.Sprite Button { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[2]]; } }
            public UnityEngine.Sprite Empty { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[3]]; } }
            public UnityEngine.Sprite Ilenoar { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[4]]; } }
            public UnityEngine.Sprite TopBar { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[5]]; } }
        }


        #endregion

        #region UIVVMgr

        /// <summary>
        /// The getter fetches the shared manager instance on first use and caches it. The as cast
        /// leaves null when that instance is not a UIVVMgr, and a null cache is fetched again on
        /// the next get. The setter replaces the cached value directly.
        /// </summary>
        public UIVVMgr UIVVMgr
        {
            get
            {
                if (_uIVVMgr == null)
                {
                    _uIVVMgr = TORTEVIO.UnityShare.IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr;
                }
                return _uIVVMgr;
            }
            set
            {
                _uIVVMgr = value;
            }
        }

        UIVVMgr _uIVVMgr;

        #endregion

        public void RegisteExternCall()
        {
        }

        public void UnRegisteExternCall()
        {
        }

        public override int GroupKind()
        {/// PopupWindow
            return 1984714189;
        }

        public override int GroupIndex()
        {
            return TORTEVIO.UI.Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.PopupWindow);
        }

        /// <summary>
        /// Controls holds 15 slots, indices 0 through 14, which matches the highest slot used by
        /// the properties above.
        /// </summary>
        public override int GroupKeyLength()
        {
            return 15;/* + 1 == End */
        }
    }

}
