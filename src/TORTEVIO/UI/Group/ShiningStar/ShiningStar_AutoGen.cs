/*
 * Gives the ShiningStar UI group typed, index-based access to its controls and sprites, and
 * registers its extern calls with the UI manager. After all controls are initialised,
 * VVUI_AfterAllControlInitForAutoGen uses reflection to find the runtime type's methods marked
 * UIGroupExternCallAutoGen. It binds GameStart and SendResult as Action delegates under the group
 * name ShiningStar, then runs the subclass hook. The manager is resolved lazily from the IUIVVMgr
 * singleton and cached. Sprites are read through a lazily created nested wrapper that maps names
 * to atlas slots.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// AutoGen template file
/// </summary>
namespace TORTEVIO.UI.Group.ShiningStar
{
    /// <summary>
    /// Abstract: a subclass supplies VVUI_AfterAllControlInit and the attributed GameStart and
    /// SendResult methods, while IUIGroup&lt;GroupKeys&gt; supplies Controls, LocalSpriteAtlas and
    /// the hooks overridden here.
    /// </summary>
    public abstract class ShiningStar_AutoGen : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// Created on the first read of LocalSprite and reused afterwards.
        /// </summary>
        ShiningStar_AutoGen.InnerLocalSprite _localSprite = null;
        /// <summary>
        /// Each accessor casts with as, so a slot holding a different control type yields null
        /// instead of throwing; the indices used run from 1 to 84.
        /// </summary>
        public Controls.PanelControl_AutoGen Root { get { return this.Controls[1] as Controls.PanelControl_AutoGen; } }
        public Controls.ImageControl_AutoGen BgPanel { get { return this.Controls[2] as Controls.ImageControl_AutoGen; } }
        public Controls.ImageControl_AutoGen GameView { get { return this.Controls[3] as Controls.ImageControl_AutoGen; } }
        /// <summary>
        /// BadObjectN is Controls[N + 3], so BadObject1 is slot 4 and BadObject20 is slot 23; the
        /// three runs of twenty drop objects are contiguous.
        /// </summary>
        public Controls.DropObjControl_AutoGen BadObject1 { get { return this.Controls[4] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject2 { get { return this.Controls[5] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject3 { get { return this.Controls[6] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject4 { get { return this.Controls[7] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject5 { get { return this.Controls[8] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject6 { get { return this.Controls[9] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject7 { get { return this.Controls[10] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject8 { get { return this.Controls[11] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject9 { get { return this.Controls[12] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject10 { get { return this.Controls[13] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject11 { get { return this.Controls[14] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject12 { get { return this.Controls[15] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject13 { get { return this.Controls[16] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject14 { get { return this.Controls[17] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject15 { get { return this.Controls[18] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject16 { get { return this.Controls[19] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject17 { get { return this.Controls[20] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject18 { get { return this.Controls[21] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject19 { get { return this.Controls[22] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen BadObject20 { get { return this.Controls[23] as Controls.DropObjControl_AutoGen; } }
        /// <summary>
        /// GoldStarN is Controls[N + 23]: GoldStar1 is slot 24 and GoldStar20 is slot 43.
        /// </summary>
        public Controls.DropObjControl_AutoGen GoldStar1 { get { return this.Controls[24] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar2 { get { return this.Controls[25] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar3 { get { return this.Controls[26] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar4 { get { return this.Controls[27] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar5 { get { return this.Controls[28] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar6 { get { return this.Controls[29] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar7 { get { return this.Controls[30] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar8 { get { return this.Controls[31] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar9 { get { return this.Controls[32] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar10 { get { return this.Controls[33] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar11 { get { return this.Controls[34] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar12 { get { return this.Controls[35] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar13 { get { return this.Controls[36] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar14 { get { return this.Controls[37] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar15 { get { return this.Controls[38] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar16 { get { return this.Controls[39] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar17 { get { return this.Controls[40] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar18 { get { return this.Controls[41] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar19 { get { return this.Controls[42] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen GoldStar20 { get { return this.Controls[43] as Controls.DropObjControl_AutoGen; } }
        /// <summary>
        /// SilverStarN is Controls[N + 43]: SilverStar1 is slot 44 and SilverStar20 is slot 63.
        /// </summary>
        public Controls.DropObjControl_AutoGen SilverStar1 { get { return this.Controls[44] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar2 { get { return this.Controls[45] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar3 { get { return this.Controls[46] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar4 { get { return this.Controls[47] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar5 { get { return this.Controls[48] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar6 { get { return this.Controls[49] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar7 { get { return this.Controls[50] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar8 { get { return this.Controls[51] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar9 { get { return this.Controls[52] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar10 { get { return this.Controls[53] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar11 { get { return this.Controls[54] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar12 { get { return this.Controls[55] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar13 { get { return this.Controls[56] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar14 { get { return this.Controls[57] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar15 { get { return this.Controls[58] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar16 { get { return this.Controls[59] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar17 { get { return this.Controls[60] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar18 { get { return this.Controls[61] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar19 { get { return this.Controls[62] as Controls.DropObjControl_AutoGen; } }
        public Controls.DropObjControl_AutoGen SilverStar20 { get { return this.Controls[63] as Controls.DropObjControl_AutoGen; } }
        /// <summary>
        /// There are two parallel sets of panel, image and basket: set 1 uses slots 64 to 66 and
        /// set 2 uses 67 to 69, so set N starts at 61 + 3N.
        /// </summary>
        public Controls.PanelControl_AutoGen Lutie1 { get { return this.Controls[64] as Controls.PanelControl_AutoGen; } }
        public Controls.ImageControl_AutoGen LutieImage1 { get { return this.Controls[65] as Controls.ImageControl_AutoGen; } }
        public Controls.PanelControl_AutoGen Basket1 { get { return this.Controls[66] as Controls.PanelControl_AutoGen; } }
        public Controls.PanelControl_AutoGen Lutie2 { get { return this.Controls[67] as Controls.PanelControl_AutoGen; } }
        public Controls.ImageControl_AutoGen LutieImage2 { get { return this.Controls[68] as Controls.ImageControl_AutoGen; } }
        public Controls.PanelControl_AutoGen Basket2 { get { return this.Controls[69] as Controls.PanelControl_AutoGen; } }
        public Controls.ImageControl_AutoGen Warning { get { return this.Controls[70] as Controls.ImageControl_AutoGen; } }
        public Controls.ImageControl_AutoGen SpeedUp { get { return this.Controls[71] as Controls.ImageControl_AutoGen; } }
        public Controls.ImageControl_AutoGen BarBottom { get { return this.Controls[72] as Controls.ImageControl_AutoGen; } }
        public Controls.TextControl_AutoGen LeftText { get { return this.Controls[73] as Controls.TextControl_AutoGen; } }
        public Controls.TextControl_AutoGen RightText { get { return this.Controls[74] as Controls.TextControl_AutoGen; } }
        /// <summary>
        /// Left, Right and Pause are the only button controls; Heart1 to Heart3, at slots 76 to 78,
        /// sit between Left and Right in slot order.
        /// </summary>
        public ButtonControl_AutoGen Left { get { return this.Controls[75] as ButtonControl_AutoGen; } }
        public Controls.ImageControl_AutoGen Heart1 { get { return this.Controls[76] as Controls.ImageControl_AutoGen; } }
        public Controls.ImageControl_AutoGen Heart2 { get { return this.Controls[77] as Controls.ImageControl_AutoGen; } }
        public Controls.ImageControl_AutoGen Heart3 { get { return this.Controls[78] as Controls.ImageControl_AutoGen; } }
        public ButtonControl_AutoGen Right { get { return this.Controls[79] as ButtonControl_AutoGen; } }
        public Controls.ImageControl_AutoGen BarTop { get { return this.Controls[80] as Controls.ImageControl_AutoGen; } }
        public ButtonControl_AutoGen Pause { get { return this.Controls[81] as ButtonControl_AutoGen; } }
        public Controls.TextControl_AutoGen NextRank { get { return this.Controls[82] as Controls.TextControl_AutoGen; } }
        public Controls.TextControl_AutoGen NextScore { get { return this.Controls[83] as Controls.TextControl_AutoGen; } }
        /// <summary>
        /// Score at 84 is the highest index used, one below the GroupKeyLength of 85.
        /// </summary>
        public Controls.TextControl_AutoGen Score { get { return this.Controls[84] as Controls.TextControl_AutoGen; } }
        /// <summary>
        /// Builds the wrapper on first read, passing this group so every sprite lookup goes through
        /// its LocalSpriteAtlas; later reads return the same wrapper.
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
        /// <summary>
        /// Subclass hook that runs after all controls are initialised and after the extern calls
        /// have been registered.
        /// </summary>
        protected abstract void VVUI_AfterAllControlInit();
        /// <summary>
        /// Registration comes first, so by the time the subclass hook runs, the GameStart and
        /// SendResult entries are already in the manager.
        /// </summary>
        protected override void VVUI_AfterAllControlInitForAutoGen()
        {
            RegisteExternCall();
            VVUI_AfterAllControlInit();
        }
        protected override void VVUI_OnDisplayForAutoGen(TORTEVIO.UI.K.OnDisplay onDisplay) => VVUI_OnDisplay(onDisplay);
        public override int GroupKind() => 1385032143;
        /// <summary>
        /// CallToMgr writes the same index into each FromGroup header, so outgoing calls and this
        /// group share one identifier.
        /// </summary>
        public override int GroupIndex() => Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ShiningStar);
        /// <summary>
        /// An 85-slot count covers indices 0 to 84, of which the accessors above use 1 to 84.
        /// </summary>
        public override int GroupKeyLength() => 85;
        /// <summary>
        /// Cached manager; while it is null, the getter looks it up again.
        /// </summary>
        UIVVMgr _uIVVMgr = null;
        public UIVVMgr UIVVMgr
        {
            get
            {
                if (_uIVVMgr == null)
                {
                    // Resolves the shared IUIVVMgr singleton and downcasts it; if that instance is
                    // not a UIVVMgr, the result is null and the next read tries again.
                    _uIVVMgr = TORTEVIO.UnityShare.IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr;
                }
                return _uIVVMgr;
            }
            // Setting null forces the next read to resolve the singleton afresh, while setting an
            // instance bypasses the lookup.
            set => _uIVVMgr = value;
        }
        /// <summary>
        /// Binds the attributed method named GameStart as a parameterless Action closed over this
        /// instance, keyed by ShiningStar and GameStart. If no such method was found, Find returns
        /// null and reading MethodInfo throws; CreateDelegate also throws if the method's signature
        /// does not fit Action.
        /// </summary>
        void RegisteExternCallGameStart(List<TORTEVIO.Reflection.GetMethodAttrebute> methods)
        {
            this.UIVVMgr.RegisteGroupExternFunction("ShiningStar", "GameStart",
                (Action)Delegate.CreateDelegate(typeof(Action), this, methods.Find(v => v.MethodInfo.Name == "GameStart").MethodInfo));
        }
        /// <summary>
        /// Same binding for SendResult, keyed in the manager by the pair ShiningStar and
        /// SendResult.
        /// </summary>
        void RegisteExternCallSendResult(List<TORTEVIO.Reflection.GetMethodAttrebute> methods)
        {
            this.UIVVMgr.RegisteGroupExternFunction("ShiningStar", "SendResult",
                (Action)Delegate.CreateDelegate(typeof(Action), this, methods.Find(v => v.MethodInfo.Name == "SendResult").MethodInfo));
        }
        /// <summary>
        /// Reflects over the runtime type, so attributed methods declared in the concrete subclass
        /// are found, whether public or non-public, instance or static. Only methods carrying
        /// UIGroupExternCallAutoGen are candidates, and each helper then picks one of them by name.
        /// </summary>
        public void RegisteExternCall()
        {
            Type t = GetType();
            List<TORTEVIO.Reflection.GetMethodAttrebute> methods = TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen>(t,
                BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
            // Runs through VVUI_AfterAllControlInitForAutoGen; calling it again registers the same
            // names again, with the outcome left to the manager.
            RegisteExternCallGameStart(methods);
            RegisteExternCallSendResult(methods);
        }
        /// <summary>
        /// Removes every extern function registered under ShiningStar in one call.
        /// </summary>
        public void UnRegisteExternCall()
        {
            // Clearing the cache first makes the getter on the next line look up the singleton
            // again, so removal goes to the manager current at this moment rather than one cached
            // earlier.
            this.UIVVMgr = null;
            this.UIVVMgr.UnRegisteGroupExternFunction("ShiningStar");
        }
        /// <summary>
        /// Typed view over a group's sprite atlas; it holds only the group reference and reads the
        /// atlas on each property access.
        /// </summary>
        public class InnerLocalSprite
        {
            IUIGroup<GroupKeys> _group;
            public InnerLocalSprite(IUIGroup<GroupKeys> group)
            {
                _group = group;
            }
            /// <summary>
            /// Names the 17 sprites in atlas order; each value's number equals its position in
            /// s_SpriteStartIndices, so Hp is 6.
            /// </summary>
            public enum Info
            {
                BarBottom,
                BarTop,
                Board,
                Boom,
                Empty,
                GoldStar,
                Hp,
                HpBack,
                Lutie1,
                Lutie2,
                Lutie3,
                Lutie4,
                Move,
                SilverStar,
                SpeedUp,
                Stop,
                Warning,
            };
            /// <summary>
            /// Maps each sprite to its atlas index, and here every entry equals its position: Hp
            /// reads s_SpriteStartIndices[6] = 6, then LocalSpriteAtlas[6]. The array is static, so
            /// changing an element remaps that sprite for every instance; readonly fixes only the
            /// reference.
            /// </summary>
            public static readonly int[] s_SpriteStartIndices = {0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16};
            /// <summary>
            /// Each property reads the atlas afresh, so it reflects whatever LocalSpriteAtlas holds
            /// at call time.
            /// </summary>
            public UnityEngine.Sprite BarBottom { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[0]]; } }
            public UnityEngine.Sprite BarTop { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[1]]; } }
            public UnityEngine.Sprite Board { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[2]]; } }
            public UnityEngine.Sprite Boom { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[3]]; } }
            public UnityEngine.Sprite Empty { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[4]]; } }
            public UnityEngine.Sprite GoldStar { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[5]]; } }
            public UnityEngine.Sprite Hp { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[6]]; } }
            public UnityEngine.Sprite HpBack { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[7]]; } }
            public UnityEngine.Sprite Lutie1 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[8]]; } }
            public UnityEngine.Sprite Lutie2 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[9]]; } }
            public UnityEngine.Sprite Lutie3 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[10]]; } }
            public UnityEngine.Sprite Lutie4 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[11]]; } }
            public UnityEngine.Sprite Move { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[12]]; } }
            public UnityEngine.Sprite SilverStar { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[13]]; } }
            public UnityEngine.Sprite SpeedUp { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[14]]; } }
            public UnityEngine.Sprite Stop { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[15]]; } }
            /// <summary>
            /// Warning is the last entry, index 16; adding a sprite takes an Info value, an array
            /// entry and a property, all in the same position.
            /// </summary>
            public UnityEngine.Sprite Warning { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[16]]; } }
        }
    }
}
