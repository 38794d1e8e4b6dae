/*
 * Exposes the pause window's ten controls as typed properties over the shared Controls list, and
 * its four sprites through a nested atlas accessor. It also chains the base init and display hooks
 * to the subclass. Both registration methods are empty, so no extern functions are registered. The
 * init hook still calls RegisteExternCall before VVUI_AfterAllControlInit, in the same order the
 * option window uses.
 */
#region
using System;
using UnityEngine;
using TORTEVIO.Reflection;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;
using GroupKey = TORTEVIO.UI.Group.PauseWindow.GroupKeys;

#endregion

// ReSharper disable once CheckNamespace
namespace TORTEVIO.UI.Group.PauseWindow
{
    public abstract class PauseWindow_AutoGen : IUIGroup<GroupKey>
    {
        protected abstract void VVUI_AfterAllControlInit();

        /// <summary>
        /// Each property reads Controls at the key's integer value and casts with as. It returns
        /// null when the entry is of another control type.
        /// </summary>
        public TORTEVIO.UI.Controls.PanelControl_AutoGen Root => Controls[(int)GroupKey.Root] as TORTEVIO.UI.Controls.PanelControl_AutoGen;

        public TORTEVIO.UI.Controls.ImageControl_AutoGen BgPanel => Controls[(int)GroupKey.BgPanel] as TORTEVIO.UI.Controls.ImageControl_AutoGen;

        public TORTEVIO.UI.Controls.ImageControl_AutoGen Window => Controls[(int)GroupKey.Window] as TORTEVIO.UI.Controls.ImageControl_AutoGen;

        public TORTEVIO.UI.Controls.ImageControl_AutoGen MessagePanel => Controls[(int)GroupKey.MessagePanel] as TORTEVIO.UI.Controls.ImageControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen LimitCount => Controls[(int)GroupKey.LimitCount] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen Title => Controls[(int)GroupKey.Title] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public ButtonControl_AutoGen Continue => Controls[(int)GroupKey.Continue] as ButtonControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen ContinueBtnText => Controls[(int)GroupKey.ContinueBtnText] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public ButtonControl_AutoGen MainMenu => Controls[(int)GroupKey.MainMenu] as ButtonControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen MainMenuBtnText => Controls[(int)GroupKey.MainMenuBtnText] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        /// <summary>
        /// Built on first access and cached in _localSprite for later reads.
        /// </summary>
        public InnerLocalSprite LocalSprite => _localSprite ?? (_localSprite = new InnerLocalSprite(this));
        public class InnerLocalSprite
        {
            private IUIGroup<GroupKeys> _group; 
            /// <summary>
            /// An identity mapping from Info to atlas position. For example, StopBoard2 is Info 3,
            /// so it reads LocalSpriteAtlas[3]. Info and this array must grow together.
            /// </summary>
            public static readonly int[] s_SpriteStartIndices = 
            {
              0, 1, 2, 3 
            };
            public enum Info
            {
                Empty,StopBar,StopBoard,StopBoard2
            }
            public InnerLocalSprite(IUIGroup<GroupKeys> group) { _group = group; }
            public UnityEngine.Sprite Empty => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Empty]];
            public UnityEngine.Sprite StopBar => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.StopBar]];
            public UnityEngine.Sprite StopBoard => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.StopBoard]];
            public UnityEngine.Sprite StopBoard2 => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.StopBoard2]];
        }

        private InnerLocalSprite _localSprite;
        private UIVVMgr _uIVVMgr;
        /// <summary>
        /// The manager is looked up from the singleton on first read and cached. Assigning null
        /// forces a fresh lookup on the next read.
        /// </summary>
        public UIVVMgr UIVVMgr
        {
            get
            {
                if (_uIVVMgr == null)
                    _uIVVMgr = IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr;
                return _uIVVMgr;
            }
            set => _uIVVMgr = value;
        }

        /// <summary>
        /// Left empty because this group exposes no functions to the manager. The init hook still
        /// calls it, keeping the same call sequence as the option window.
        /// </summary>
        public void RegisteExternCall()
        {
        }
        public void UnRegisteExternCall()
        {
        }
        /// <summary>
        /// The empty registration runs first, then the subclass hook.
        /// </summary>
        protected override void VVUI_AfterAllControlInitForAutoGen()
        {
            RegisteExternCall();
            VVUI_AfterAllControlInit();
        }
        protected override void VVUI_OnDisplayForAutoGen(OnDisplay onDisplay)
        {
            VVUI_OnDisplay(onDisplay);
        }
        public override int GroupKind() { return -2117384957; }
        /// <summary>
        /// Uses the same EnumToIndex conversion that CallToMgr writes into its buffer header.
        /// </summary>
        public override int GroupIndex() { return (int)Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.PauseWindow); }
        public override int GroupKeyLength() { return 11; }
    }
}
