/*
 * Binds the login screen's scene objects to typed accessors on top of IUIGroup. It passes init and
 * display callbacks straight to the hooks SelectLogin implements. Unlike the game-selection group,
 * it has no scroll list, so there is no row routing or pool reset. InnerLocalSprite resolves the
 * group's named sprites against its atlas.
 */
using System;
using UnityEngine;
using TORTEVIO.UI.Controls;
using TORTEVIO.UnityShare;

namespace TORTEVIO.UI.Group.SelectLogin
{
    public abstract class SelectLogin_AutoGen : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// Each accessor casts the Controls slot of its GroupKeys value. It gives null if that slot
        /// holds another control type.
        /// </summary>
        public TORTEVIO.UI.Controls.PanelControl_AutoGen Root { get { return this.Controls[(int)GroupKeys.Root] as TORTEVIO.UI.Controls.PanelControl_AutoGen; } }
        public TORTEVIO.UI.Controls.ImageControl_AutoGen BgPanel { get { return this.Controls[(int)GroupKeys.BgPanel] as TORTEVIO.UI.Controls.ImageControl_AutoGen; } }
        public TORTEVIO.UI.Controls.ImageControl_AutoGen Window { get { return this.Controls[(int)GroupKeys.Window] as TORTEVIO.UI.Controls.ImageControl_AutoGen; } }
        public TORTEVIO.UI.Controls.ImageControl_AutoGen TopBar { get { return this.Controls[(int)GroupKeys.TopBar] as TORTEVIO.UI.Controls.ImageControl_AutoGen; } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen Title { get { return this.Controls[(int)GroupKeys.Title] as TORTEVIO.UI.Controls.TextControl_AutoGen; } }
        public ButtonControl_AutoGen LoginButton { get { return this.Controls[(int)GroupKeys.LoginButton] as ButtonControl_AutoGen; } }
        public TORTEVIO.UI.Controls.ImageControl_AutoGen CALogo { get { return this.Controls[(int)GroupKeys.CALogo] as TORTEVIO.UI.Controls.ImageControl_AutoGen; } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen LoginBtnText { get { return this.Controls[(int)GroupKeys.LoginBtnText] as TORTEVIO.UI.Controls.TextControl_AutoGen; } }
        public ButtonControl_AutoGen GuestButton { get { return this.Controls[(int)GroupKeys.GuestButton] as ButtonControl_AutoGen; } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen GuestBtnText { get { return this.Controls[(int)GroupKeys.GuestBtnText] as TORTEVIO.UI.Controls.TextControl_AutoGen; } }
        public ButtonControl_AutoGen CloseButton { get { return this.Controls[(int)GroupKeys.CloseButton] as ButtonControl_AutoGen; } }
        public TORTEVIO.UI.Controls.PanelControl_AutoGen TopPos { get { return this.Controls[(int)GroupKeys.TopPos] as TORTEVIO.UI.Controls.PanelControl_AutoGen; } }
        public TORTEVIO.UI.Controls.PanelControl_AutoGen CenterPos { get { return this.Controls[(int)GroupKeys.CenterPos] as TORTEVIO.UI.Controls.PanelControl_AutoGen; } }


        /// <summary>
        /// Created on first access and kept afterwards.
        /// </summary>
        private InnerLocalSprite _localSprite;
        public InnerLocalSprite LocalSprite
        {
            get
            {
                if (_localSprite == null) { _localSprite = new InnerLocalSprite(this); }
                return _localSprite;
            }
        }
        /// <summary>
        /// Holds the group it reads from. Sprites are fetched from that group's atlas on every
        /// property get.
        /// </summary>
        public class InnerLocalSprite
        {
            private TORTEVIO.UI.Group.IUIGroup<GroupKeys> _group;
            public InnerLocalSprite(TORTEVIO.UI.Group.IUIGroup<GroupKeys> group)
            {
                this._group = group;
            }

            public enum Info
            {
                Empty = 0,
                GameExit = 1,
                LoginBoard = 2,
                StartLoginAndroid = 3,
                StartLoginBar = 4,
                StartLoginIOS = 5,
                TopBar = 6,
            }
            /// <summary>
            /// Atlas slot per Info value. Here the map is the identity, so StartLoginAndroid reads
            /// slot 3 and TopBar reads slot 6.
            /// </summary>
            public static readonly int[] s_SpriteStartIndices = new int[] { 0, 1, 2, 3, 4, 5, 6 };
            public UnityEngine.Sprite Empty
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Empty]]; }
            }
            public UnityEngine.Sprite GameExit
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.GameExit]]; }
            }
            public UnityEngine.Sprite LoginBoard
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.LoginBoard]]; }
            }
            /// <summary>
            /// StartLoginAndroid and StartLoginIOS are chosen by platform in SelectLogin.
            /// </summary>
            public UnityEngine.Sprite StartLoginAndroid
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.StartLoginAndroid]]; }
            }
            public UnityEngine.Sprite StartLoginBar
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.StartLoginBar]]; }
            }
            public UnityEngine.Sprite StartLoginIOS
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.StartLoginIOS]]; }
            }
            public UnityEngine.Sprite TopBar
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.TopBar]]; }
            }
        }




        private TORTEVIO.UI.UIVVMgr _uIVVMgr;
        public TORTEVIO.UI.UIVVMgr UIVVMgr
        {
            get
            {
                // Looked up lazily from the shared manager instance. A failed cast leaves null, so
                // the lookup runs again on the next get.
                if (_uIVVMgr == null) _uIVVMgr = TORTEVIO.UnityShare.IIVVMgrBehaviourTemplete<TORTEVIO.UI.IUIVVMgr>.Instance as TORTEVIO.UI.UIVVMgr;
                return _uIVVMgr;
            }
            set
            {
                // A value set here is kept, and gets skip the lookup while it is non-null.
                _uIVVMgr = value;
            }
        }
        public void RegisteExternCall()
        {
        }

        public void UnRegisteExternCall()
        {
        }

        protected override void VVUI_AfterAllControlInitForAutoGen()
        {
            // Registration runs before the subclass hook, which SelectLogin leaves empty.
            RegisteExternCall();

            VVUI_AfterAllControlInit();
        }
        protected override void VVUI_OnDisplayForAutoGen(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
 
            // Every display state is passed through unchanged.
            VVUI_OnDisplay(onDisplay);
        }

        public override int GroupKind() { return 733438860; }
        public override int GroupIndex() { return Enum.Group.EnumToIndex(global::TORTEVIO.UI.K.Group.SelectLogin); }
        /// <summary>
        /// Size of the group's Controls array, taken from GroupKeys.End.
        /// </summary>
        public override int GroupKeyLength() { return (int)GroupKeys.End; }
        
        /// <summary>
        /// Must be supplied by the subclass. It is called last in the after-init sequence.
        /// </summary>
        protected abstract void VVUI_AfterAllControlInit();
    }
}
