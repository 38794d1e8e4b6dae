/*
 * Exposes the option window's controls as typed properties read from the shared Controls list by
 * GroupKey, and its sprites through a nested accessor over LocalSpriteAtlas. When all controls are
 * initialised, the base hook first registers two parameterless methods of the concrete subclass
 * with the manager under the group name, then calls the subclass's own init hook. The two methods
 * are found by reflection and attribute. Display events are forwarded unchanged to VVUI_OnDisplay.
 * The manager reference is cached lazily and looked up again whenever it is cleared.
 */
#region
using System;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using TORTEVIO.Reflection;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;
using GroupKey = TORTEVIO.UI.Group.OptionWindow.GroupKeys;

#endregion

// ReSharper disable once CheckNamespace
namespace TORTEVIO.UI.Group.OptionWindow
{
    public abstract class OptionWindow_AutoGen : IUIGroup<GroupKey>
    {
        /// <summary>
        /// Implemented by the concrete window. It runs only after RegisteExternCall has returned,
        /// so it can rely on both extern functions being registered.
        /// </summary>
        protected abstract void VVUI_AfterAllControlInit();

        /// <summary>
        /// Each control property reads Controls at the key's integer value, so a control's list
        /// position must equal its GroupKey value. The as cast yields null instead of throwing when
        /// the entry is of another control type.
        /// </summary>
        public TORTEVIO.UI.Controls.PanelControl_AutoGen Root => Controls[(int)GroupKey.Root] as TORTEVIO.UI.Controls.PanelControl_AutoGen;

        public TORTEVIO.UI.Controls.ImageControl_AutoGen BgPanel => Controls[(int)GroupKey.BgPanel] as TORTEVIO.UI.Controls.ImageControl_AutoGen;

        public TORTEVIO.UI.Controls.ImageControl_AutoGen Window => Controls[(int)GroupKey.Window] as TORTEVIO.UI.Controls.ImageControl_AutoGen;

        public TORTEVIO.UI.Controls.ImageControl_AutoGen TopBar => Controls[(int)GroupKey.TopBar] as TORTEVIO.UI.Controls.ImageControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen Title => Controls[(int)GroupKey.Title] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen BGMText => Controls[(int)GroupKey.BGMText] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen BugReportText => Controls[(int)GroupKey.BugReportText] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen ChangeFlagText => Controls[(int)GroupKey.ChangeFlagText] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen SFXText => Controls[(int)GroupKey.SFXText] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen SendMsgText => Controls[(int)GroupKey.SendMsgText] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen LogoutText => Controls[(int)GroupKey.LogoutText] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public ButtonControl_AutoGen BGMButton => Controls[(int)GroupKey.BGMButton] as ButtonControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen BGMOnOff => Controls[(int)GroupKey.BGMOnOff] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public ButtonControl_AutoGen SFXButton => Controls[(int)GroupKey.SFXButton] as ButtonControl_AutoGen;

        public TORTEVIO.UI.Controls.TextControl_AutoGen SFXOnOff => Controls[(int)GroupKey.SFXOnOff] as TORTEVIO.UI.Controls.TextControl_AutoGen;

        public ButtonControl_AutoGen BugReportButton => Controls[(int)GroupKey.BugReportButton] as ButtonControl_AutoGen;

        public ButtonControl_AutoGen SendMsgButton => Controls[(int)GroupKey.SendMsgButton] as ButtonControl_AutoGen;

        public ButtonControl_AutoGen ChangeFlagButton => Controls[(int)GroupKey.ChangeFlagButton] as ButtonControl_AutoGen;

        public ButtonControl_AutoGen LogoutButton => Controls[(int)GroupKey.LogoutButton] as ButtonControl_AutoGen;

        public ButtonControl_AutoGen CloseButton => Controls[(int)GroupKey.CloseButton] as ButtonControl_AutoGen;

        /// <summary>
        /// Created on first read and reused afterwards. It holds this group, so each sprite
        /// property reads the atlas at the moment it is accessed.
        /// </summary>
        public InnerLocalSprite LocalSprite => _localSprite ?? (_localSprite = new InnerLocalSprite(this));
        public class InnerLocalSprite
        {
            private IUIGroup<GroupKeys> _group; 
            /// <summary>
            /// Maps each Info value to its atlas position, and here the mapping is the identity.
            /// For example, OptionButtonBg is Info 5, so it reads LocalSpriteAtlas[5]. A new Info
            /// entry needs a matching element in this array, or its property indexes past the
            /// array's end.
            /// </summary>
            public static readonly int[] s_SpriteStartIndices = 
            {
              0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 
              10, 11, 12, 13 
            };
            public enum Info
            {
                CiBsg,CiKmga,Empty,GameExit,OptionBoard,OptionButtonBg,OptionButtonBug,OptionButtonEffect,OptionButtonFlag,OptionButtonLink,
              OptionButtonLogout,OptionButtonQa,OptionButtonTitle,TopBar
            }
            public InnerLocalSprite(IUIGroup<GroupKeys> group) { _group = group; }
            public UnityEngine.Sprite CiBsg => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.CiBsg]];
            public UnityEngine.Sprite CiKmga => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.CiKmga]];
            public UnityEngine.Sprite Empty => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Empty]];
            public UnityEngine.Sprite GameExit => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.GameExit]];
            public UnityEngine.Sprite OptionBoard => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.OptionBoard]];
            public UnityEngine.Sprite OptionButtonBg => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.OptionButtonBg]];
            public UnityEngine.Sprite OptionButtonBug => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.OptionButtonBug]];
            public UnityEngine.Sprite OptionButtonEffect => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.OptionButtonEffect]];
            public UnityEngine.Sprite OptionButtonFlag => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.OptionButtonFlag]];
            public UnityEngine.Sprite OptionButtonLink => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.OptionButtonLink]];
            public UnityEngine.Sprite OptionButtonLogout => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.OptionButtonLogout]];
            public UnityEngine.Sprite OptionButtonQa => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.OptionButtonQa]];
            public UnityEngine.Sprite OptionButtonTitle => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.OptionButtonTitle]];
            public UnityEngine.Sprite TopBar => _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.TopBar]];
        }

        private InnerLocalSprite _localSprite;
        private UIVVMgr _uIVVMgr;
        /// <summary>
        /// On first read the manager is taken from the shared singleton and cached. The as cast
        /// leaves null when that instance is not a UIVVMgr, and a null field is looked up again on
        /// the next read.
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
        /// Finds the entry named SetLogoutBtn in the reflected list, binds it to this instance as a
        /// parameterless Action and registers it under the OptionWindow group. If no entry has that
        /// name, Find returns null and the MethodInfo access throws. If the method has parameters,
        /// Delegate.CreateDelegate throws.
        /// </summary>
        void RegisteExternCallSetLogoutBtn(List<GetMethodAttrebute> methods)
        {
            const string strFunctionName = "SetLogoutBtn";
            UIVVMgr.RegisteGroupExternFunction("OptionWindow", strFunctionName, 
                (Action)Delegate.CreateDelegate(typeof(Action), this, 
                methods.Find(v => v.MethodInfo.Name == strFunctionName).MethodInfo));

        }
        /// <summary>
        /// Same steps for GetSoundInfo. Both registrations use the group name that
        /// UnRegisteExternCall later removes in a single call.
        /// </summary>
        void RegisteExternCallGetSoundInfo(List<GetMethodAttrebute> methods)
        {
            const string strFunctionName = "GetSoundInfo";
            UIVVMgr.RegisteGroupExternFunction("OptionWindow", strFunctionName, 
                (Action)Delegate.CreateDelegate(typeof(Action), this, 
                methods.Find(v => v.MethodInfo.Name == strFunctionName).MethodInfo));

        }
        /// <summary>
        /// The method list is built once and shared by both registrars. Each registrar selects its
        /// own method from the list by exact name.
        /// </summary>
        public void RegisteExternCall()
        {
            var t = GetType();
            // GetType returns the runtime subclass, and the flags include private, static and
            // inherited members. This lets methods declared on the concrete window be searched.
            var methods = F.GetMethodAttrebute<VVAttribute.T.UIGroupExternCallAutoGen>(t, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            RegisteExternCallSetLogoutBtn(methods);
            RegisteExternCallGetSoundInfo(methods);
        }
        /// <summary>
        /// Setting the property to null clears the cache. The getter used on the next line
        /// therefore fetches the current singleton before the group's functions are removed.
        /// </summary>
        public void UnRegisteExternCall()
        {
            UIVVMgr = null;
            UIVVMgr.UnRegisteGroupExternFunction("OptionWindow");
        }
        /// <summary>
        /// Registration runs before the subclass hook. Swapping these two calls would let subclass
        /// initialisation run while the extern functions are still unregistered.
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
        /// <summary>
        /// GroupIndex uses the same EnumToIndex conversion that CallToMgr writes into its headers,
        /// so both sides refer to the same index.
        /// </summary>
        public override int GroupKind() { return 114399506; }
        public override int GroupIndex() { return (int)Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.OptionWindow); }
        public override int GroupKeyLength() { return 21; }
    }
}
