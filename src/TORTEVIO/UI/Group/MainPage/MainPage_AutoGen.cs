/*
 * Gives MainPage typed access to its controls by fixed Controls slots and maps its sprite names to
 * atlas entries. It registers SetScoreText and ResetStarAmount with the UI manager under the group
 * name MainPage. The slots run from 1 to 48, with slot 10 left without a property, and
 * GroupKeyLength returns 49, one past the highest slot. VVUI_AfterAllControlInitForAutoGen
 * registers the extern calls and then runs the subclass init, which reads several slots directly
 * by number, so slot order here has to stay in step with MainPage.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Utl;
using TORTEVIO;
using TORTEVIO.Json;
using TORTEVIO.Obb;
using TORTEVIO.Reflection;
using TORTEVIO.UI.Adapter;
using TORTEVIO.UI.Controls.Anim;
using TORTEVIO.UI.Event.Canvas;
using TORTEVIO.UI.Event.Input;
using TORTEVIO.UI.Group.K;
using TORTEVIO.UI.K;
using TORTEVIO.UI.Tween;
using TORTEVIO.UI.Util;
using TORTEVIO.UnityShare;
using TORTEVIO.UnshareUtl;
using TORTEVIO.VVAttribute.T;
using Event = TORTEVIO.UI.Event.Event;
using Object = UnityEngine.Object;

namespace TORTEVIO.UI.Group.MainPage
{
public abstract class MainPage_AutoGen : IUIGroup<GroupKeys>
{
    /// <summary>
    /// Each getter casts at access time; a slot holding another control type yields null instead of
    /// throwing.
    /// </summary>
    public Controls.PanelControl_AutoGen Root { get { return this.Controls[1] as Controls.PanelControl_AutoGen; } }
    public Controls.PanelControl_AutoGen RightGround { get { return this.Controls[2] as Controls.PanelControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Shadow { get { return this.Controls[3] as Controls.ImageControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Lutie { get { return this.Controls[4] as Controls.ImageControl_AutoGen; } }
    public Controls.TextControl_AutoGen RankingText { get { return this.Controls[5] as Controls.TextControl_AutoGen; } }
    public ButtonControl_AutoGen AdsButton { get { return this.Controls[6] as ButtonControl_AutoGen; } }
    public ButtonControl_AutoGen RankingButton { get { return this.Controls[7] as ButtonControl_AutoGen; } }
    public ButtonControl_AutoGen OptionButton { get { return this.Controls[8] as ButtonControl_AutoGen; } }
    public ButtonControl_AutoGen CafeButton { get { return this.Controls[9] as ButtonControl_AutoGen; } }

    /// <summary>
    /// Slot 10 has no property here.
    /// </summary>
    public Controls.ImageControl_AutoGen YellowPadding { get { return this.Controls[11] as Controls.ImageControl_AutoGen; } }
    public Controls.TextControl_AutoGen Title { get { return this.Controls[12] as Controls.TextControl_AutoGen; } }

    public Controls.TextControl_AutoGen OptionText { get { return this.Controls[13] as Controls.TextControl_AutoGen; } }

    /// <summary>
    /// Each game banner uses five consecutive slots: panel, icon, name text, best score and button.
    /// Banner n starts at slot 9 + 5n, so banner 1 starts at 14 and banner 5 at 34.
    /// </summary>
    public Controls.PanelControl_AutoGen GameBanner1 { get { return this.Controls[14] as Controls.PanelControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Icon1 { get { return this.Controls[15] as Controls.ImageControl_AutoGen; } }
    public Controls.TextControl_AutoGen Text1 { get { return this.Controls[16] as Controls.TextControl_AutoGen; } }
    public Controls.TextControl_AutoGen BestScore1 { get { return this.Controls[17] as Controls.TextControl_AutoGen; } }
    public ButtonControl_AutoGen Banner1 { get { return this.Controls[18] as ButtonControl_AutoGen; } }
    public Controls.PanelControl_AutoGen GameBanner2 { get { return this.Controls[19] as Controls.PanelControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Icon2 { get { return this.Controls[20] as Controls.ImageControl_AutoGen; } }
    public Controls.TextControl_AutoGen Text2 { get { return this.Controls[21] as Controls.TextControl_AutoGen; } }
    public Controls.TextControl_AutoGen BestScore2 { get { return this.Controls[22] as Controls.TextControl_AutoGen; } }
    public ButtonControl_AutoGen Banner2 { get { return this.Controls[23] as ButtonControl_AutoGen; } }
    public Controls.PanelControl_AutoGen GameBanner3 { get { return this.Controls[24] as Controls.PanelControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Icon3 { get { return this.Controls[25] as Controls.ImageControl_AutoGen; } }
    public Controls.TextControl_AutoGen Text3 { get { return this.Controls[26] as Controls.TextControl_AutoGen; } }
    public Controls.TextControl_AutoGen BestScore3 { get { return this.Controls[27] as Controls.TextControl_AutoGen; } }
    public ButtonControl_AutoGen Banner3 { get { return this.Controls[28] as ButtonControl_AutoGen; } }
    public Controls.PanelControl_AutoGen GameBanner4 { get { return this.Controls[29] as Controls.PanelControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Icon4 { get { return this.Controls[30] as Controls.ImageControl_AutoGen; } }
    public Controls.TextControl_AutoGen Text4 { get { return this.Controls[31] as Controls.TextControl_AutoGen; } }
    public Controls.TextControl_AutoGen BestScore4 { get { return this.Controls[32] as Controls.TextControl_AutoGen; } }
    public ButtonControl_AutoGen Banner4 { get { return this.Controls[33] as ButtonControl_AutoGen; } }
    public Controls.PanelControl_AutoGen GameBanner5 { get { return this.Controls[34] as Controls.PanelControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Icon5 { get { return this.Controls[35] as Controls.ImageControl_AutoGen; } }
    public Controls.TextControl_AutoGen Text5 { get { return this.Controls[36] as Controls.TextControl_AutoGen; } }
    public Controls.TextControl_AutoGen BestScore5 { get { return this.Controls[37] as Controls.TextControl_AutoGen; } }
    public ButtonControl_AutoGen Banner5 { get { return this.Controls[38] as ButtonControl_AutoGen; } }

    public Controls.TextControl_AutoGen CafeText { get { return this.Controls[39] as Controls.TextControl_AutoGen; } }

    /// <summary>
    /// Heart is slot 40, and Heart1 to Heart5 are slots 41 to 45.
    /// </summary>
    public Controls.ImageControl_AutoGen Heart { get { return this.Controls[40] as Controls.ImageControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Heart1 { get { return this.Controls[41] as Controls.ImageControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Heart2 { get { return this.Controls[42] as Controls.ImageControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Heart3 { get { return this.Controls[43] as Controls.ImageControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Heart4 { get { return this.Controls[44] as Controls.ImageControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Heart5 { get { return this.Controls[45] as Controls.ImageControl_AutoGen; } }

    /// <summary>
    /// Slots 46 to 48 hold the heart timer text that SetTimerText writes.
    /// </summary>
    public Controls.TextControl_AutoGen Minutes { get { return this.Controls[46] as Controls.TextControl_AutoGen; } }
    public Controls.TextControl_AutoGen Colon { get { return this.Controls[47] as Controls.TextControl_AutoGen; } }
    public Controls.TextControl_AutoGen Seconds { get { return this.Controls[48] as Controls.TextControl_AutoGen; } }

    /// <summary>
    /// The same lookup as in the other groups: 24 names mapped one to one onto atlas slots 0 to 23.
    /// </summary>
    public class InnerLocalSprite
    {
        private IUIGroup<GroupKeys> _group;

        public InnerLocalSprite(IUIGroup<GroupKeys> group)
        {
            _group = group;
        }

        public enum Info { Empty=0, Empty1=1, Lutie1=2, Lutie2=3, Lutie3=4, Lutie4=5, MainAd=6, MainCafe=7, MainMenuBack=8, MainOption=9, MainPanelBack=10, MainRank=11, MainTileDeco=12, MainWallpaper=13, PlatingHeart=14, PlatingHeartChange=15, StartCloudLeft=16, StartCloudRight=17, GemMine_Icon=18, StoneMatch_Icon=19, HeartLilDecoB=20, HeartLilDecoG=21, HeartLilDecoLL=22, HeartLilDecoR=23, }
        /// <summary>
        /// Identity mapping, so each Info value equals its atlas slot; Lutie1 to Lutie4 are slots 2
        /// to 5.
        /// </summary>
        public static readonly int[] s_SpriteStartIndices = new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23,};
        public Sprite Empty { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[0]]; } }
        public Sprite Empty1 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[1]]; } }
        public Sprite Lutie1 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[2]]; } }
        public Sprite Lutie2 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[3]]; } }
        public Sprite Lutie3 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[4]]; } }
        public Sprite Lutie4 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[5]]; } }
        public Sprite MainAd { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[6]]; } }
        public Sprite MainCafe { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[7]]; } }
        public Sprite MainMenuBack { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[8]]; } }
        public Sprite MainOption { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[9]]; } }
        public Sprite MainPanelBack { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[10]]; } }
        public Sprite MainRank { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[11]]; } }
        public Sprite MainTileDeco { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[12]]; } }
        public Sprite MainWallpaper { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[13]]; } }
        public Sprite PlatingHeart { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[14]]; } }
        public Sprite PlatingHeartChange { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[15]]; } }
        public Sprite StartCloudLeft { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[16]]; } }
        public Sprite StartCloudRight { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[17]]; } }
        public Sprite GemMine_Icon { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[18]]; } }
        public Sprite StoneMatch_Icon { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[19]]; } }
        public Sprite HeartLilDecoB { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[20]]; } }
        public Sprite HeartLilDecoG { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[21]]; } }
        public Sprite HeartLilDecoLL { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[22]]; } }
        public Sprite HeartLilDecoR { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[23]]; } }
    }

    private InnerLocalSprite _localSprite;
    /// <summary>
    /// Created on first access and reused after that.
    /// </summary>
    public InnerLocalSprite LocalSprite { get { if(_localSprite == null) _localSprite = new InnerLocalSprite(this); return _localSprite; } }
    private UIVVMgr _uIVVMgr;
    /// <summary>
    /// Fetches the manager singleton when the field is null; the setter replaces or clears the
    /// cache.
    /// </summary>
    public UIVVMgr UIVVMgr { get { if(_uIVVMgr == null) _uIVVMgr = IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr; return _uIVVMgr; } set { _uIVVMgr = value; } }
    /// <summary>
    /// Binds SetScoreText to this instance as a parameterless Action and registers it under
    /// MainPage / SetScoreText. If the method is missing, Find returns null and reading MethodInfo
    /// throws.
    /// </summary>
    private void RegisteExternCallSetScoreText(List<GetMethodAttrebute> methods) { this.UIVVMgr.RegisteGroupExternFunction("MainPage", "SetScoreText", (Action)System.Delegate.CreateDelegate(typeof(Action), this, methods.Find(v => v.MethodInfo.Name== "SetScoreText").MethodInfo)); }
    /// <summary>
    /// Same binding for ResetStarAmount, also as a parameterless Action.
    /// </summary>
    private void RegisteExternCallResetStarAmount(List<GetMethodAttrebute> methods) { this.UIVVMgr.RegisteGroupExternFunction("MainPage", "ResetStarAmount", (Action)System.Delegate.CreateDelegate(typeof(Action), this, methods.Find(v => v.MethodInfo.Name== "ResetStarAmount").MethodInfo)); }
    public void RegisteExternCall()
    {
        var cachedType = this.GetType();
        // Unlike LoadingPanel's flags, there is no Static or FlattenHierarchy here, so only
        // instance methods of any visibility are searched.
        const BindingFlags c_BindingFlags =  BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // One search feeds both registrations.
        var methods = F.GetMethodAttrebute<UIGroupExternCallAutoGen>(cachedType, c_BindingFlags);
        RegisteExternCallSetScoreText(methods);
        RegisteExternCallResetStarAmount(methods);
    }
    
    public void UnRegisteExternCall()
    {
        // Nulling the cache makes the getter fetch the current singleton before unregistering by
        // group name.
        UIVVMgr = null;
        UIVVMgr.UnRegisteGroupExternFunction("MainPage");
    }

    protected override void VVUI_AfterAllControlInitForAutoGen()
    {
        // Extern calls are registered before MainPage caches its score texts and heart images.
        RegisteExternCall();
        VVUI_AfterAllControlInit();
    }
    protected override void VVUI_OnDisplayForAutoGen(K.OnDisplay onDisplay)
    {
        VVUI_OnDisplay(onDisplay);
    }

    public override int GroupKind() { return -673830863; }
    /// <summary>
    /// Resolved through UI.Group.Enum.Group, while the other groups go through UI.Enum.Group.
    /// </summary>
    public override int GroupIndex() { return UI.Group.Enum.Group.EnumToIndex(K.Group.MainPage); }
    /// <summary>
    /// One past 48, the highest slot used.
    /// </summary>
    public override int GroupKeyLength() { return 49; }
    protected abstract void VVUI_AfterAllControlInit();
}
}
