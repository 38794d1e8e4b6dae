/*
 * Gives LoadingPanel typed access to its controls and local sprites and wires its extern calls
 * into the UI manager. Each control property casts a fixed slot of Controls, so slots 1 to 14 must
 * hold the listed control types. GroupKeyLength returns 15, one more than the highest slot.
 * VVUI_AfterAllControlInitForAutoGen registers every method marked UIGroupExternCallAutoGen under
 * the group name LoadingPanel, then runs the subclass's own init.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Utl;
using TORTEVIO;
using TORTEVIO.Json;
using TORTEVIO.Reflection;
using TORTEVIO.UI.Group.K;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;
using TORTEVIO.VVAttribute.T;
using Object = UnityEngine.Object;

namespace TORTEVIO.UI.Group.LoadingPanel
{
public abstract class LoadingPanel_AutoGen : IUIGroup<GroupKeys>
{
    /// <summary>
    /// The as cast yields null rather than throwing when a slot holds another control type; slot 0
    /// has no property.
    /// </summary>
    public Controls.PanelControl_AutoGen Root { get { return this.Controls[1] as Controls.PanelControl_AutoGen; } }
    public ButtonControl_AutoGen BgPanel { get { return this.Controls[2] as ButtonControl_AutoGen; } }
    public Controls.PanelControl_AutoGen Ground { get { return this.Controls[3] as Controls.PanelControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Shadow { get { return this.Controls[4] as Controls.ImageControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Lutie { get { return this.Controls[5] as Controls.ImageControl_AutoGen; } }
    public Controls.ImageControl_AutoGen TitleBg { get { return this.Controls[6] as Controls.ImageControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Title { get { return this.Controls[7] as Controls.ImageControl_AutoGen; } }
    public Controls.SliderControl_AutoGen LoadingBar { get { return this.Controls[8] as Controls.SliderControl_AutoGen; } }
    public Controls.TextControl_AutoGen LoadingPercent { get { return this.Controls[9] as Controls.TextControl_AutoGen; } }
    public ButtonControl_AutoGen LoginButton { get { return this.Controls[10] as ButtonControl_AutoGen; } }
    public Controls.ImageControl_AutoGen CALogo { get { return this.Controls[11] as Controls.ImageControl_AutoGen; } }
    public Controls.TextControl_AutoGen LoginBtnText { get { return this.Controls[12] as Controls.TextControl_AutoGen; } }
    public Controls.TextControl_AutoGen LoadComplete { get { return this.Controls[13] as Controls.TextControl_AutoGen; } }
    public Controls.TextControl_AutoGen Copyright { get { return this.Controls[14] as Controls.TextControl_AutoGen; } }

    /// <summary>
    /// Resolves sprites by name into the group's LocalSpriteAtlas through s_SpriteStartIndices;
    /// each Info value matches its position in that array.
    /// </summary>
    public class InnerLocalSprite
    {
        private IUIGroup<GroupKeys> _group;

        public InnerLocalSprite(IUIGroup<GroupKeys> group)
        {
            _group = group;
        }

        public enum Info { CharacterShadow=0, Empty=1, Lutie1=2, Lutie2=3, Lutie3=4, Lutie4=5, MainWallpaper=6, StartCloudeUp=7, StartCloudLeft=8, StartCloudRight=9, StartGround=10, StartLodingBar=11, StartLodingGage=12, StartLoginAndroid=13, StartLoginBar=14, StartLoginIOS=15, StartLogoDeco=16, StartLogoText=17, StartLogoTextEng=18, }
        /// <summary>
        /// Each entry equals its position, so Lutie1 reads atlas slot 2 and StartLogoTextEng reads
        /// slot 18; the 19 entries give one per Info value.
        /// </summary>
        public static readonly int[] s_SpriteStartIndices = new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18,};
        public UnityEngine.Sprite CharacterShadow { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[0]]; } }
        public UnityEngine.Sprite Empty { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[1]]; } }
        public UnityEngine.Sprite Lutie1 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[2]]; } }
        public UnityEngine.Sprite Lutie2 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[3]]; } }
        public UnityEngine.Sprite Lutie3 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[4]]; } }
        public UnityEngine.Sprite Lutie4 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[5]]; } }
        public UnityEngine.Sprite MainWallpaper { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[6]]; } }
        public UnityEngine.Sprite StartCloudeUp { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[7]]; } }
        public UnityEngine.Sprite StartCloudLeft { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[8]]; } }
        public UnityEngine.Sprite StartCloudRight { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[9]]; } }
        public UnityEngine.Sprite StartGround { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[10]]; } }
        public UnityEngine.Sprite StartLodingBar { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[11]]; } }
        public UnityEngine.Sprite StartLodingGage { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[12]]; } }
        public UnityEngine.Sprite StartLoginAndroid { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[13]]; } }
        public UnityEngine.Sprite StartLoginBar { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[14]]; } }
        public UnityEngine.Sprite StartLoginIOS { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[15]]; } }
        public UnityEngine.Sprite StartLogoDeco { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[16]]; } }
        public UnityEngine.Sprite StartLogoText { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[17]]; } }
        public UnityEngine.Sprite StartLogoTextEng { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[18]]; } }
    }

    private InnerLocalSprite _localSprite;
    /// <summary>
    /// Created on first access and reused after that.
    /// </summary>
    public InnerLocalSprite LocalSprite { get { if(_localSprite == null) _localSprite = new InnerLocalSprite(this); return _localSprite; } }
    private UIVVMgr _uIVVMgr;
    /// <summary>
    /// When the field is null, the getter fetches the manager singleton cast to UIVVMgr (null if it
    /// is another type); the setter replaces or clears the cache.
    /// </summary>
    public UIVVMgr UIVVMgr { get { if(_uIVVMgr == null) _uIVVMgr = IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr; return _uIVVMgr; } set { _uIVVMgr = value; } }
    /// <summary>
    /// Finds the attributed method named Aaa, binds it to this instance as Action&lt;float&gt; and
    /// registers it under LoadingPanel / Aaa. If the list has no such method, Find returns null and
    /// reading MethodInfo throws NullReferenceException; if the signature does not fit
    /// Action&lt;float&gt;, CreateDelegate throws.
    /// </summary>
    private void RegisteExternCallAaa__System_Single(List<GetMethodAttrebute> methods) { this.UIVVMgr.RegisteGroupExternFunction("LoadingPanel", "Aaa", (Action<Single>)System.Delegate.CreateDelegate(typeof(Action<Single>), this, methods.Find(v => v.MethodInfo.Name== "Aaa").MethodInfo)); }
    private void RegisteExternCallbbb__System_Single(List<GetMethodAttrebute> methods) { this.UIVVMgr.RegisteGroupExternFunction("LoadingPanel", "bbb", (Action<Single>)System.Delegate.CreateDelegate(typeof(Action<Single>), this, methods.Find(v => v.MethodInfo.Name== "bbb").MethodInfo)); }
    /// <summary>
    /// SetReLogin takes no arguments, so it is bound as a plain Action.
    /// </summary>
    private void RegisteExternCallSetReLogin(List<GetMethodAttrebute> methods) { this.UIVVMgr.RegisteGroupExternFunction("LoadingPanel", "SetReLogin", (Action)System.Delegate.CreateDelegate(typeof(Action), this, methods.Find(v => v.MethodInfo.Name== "SetReLogin").MethodInfo)); }
    public void RegisteExternCall()
    {
        // GetType returns the runtime subclass, so the search covers methods declared in
        // LoadingPanel itself.
        var cachedType = this.GetType();
        // Searches instance and static members of any visibility, including inherited static ones.
        const BindingFlags c_BindingFlags =  BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        // The three registrations below share this one method list, so the reflection search runs
        // once.
        var methods = TORTEVIO.Reflection.F.GetMethodAttrebute<UIGroupExternCallAutoGen>(cachedType, c_BindingFlags);
        RegisteExternCallAaa__System_Single(methods);
        RegisteExternCallbbb__System_Single(methods);
        RegisteExternCallSetReLogin(methods);
    }
    
    public void UnRegisteExternCall()
    {
        // Clearing the cache makes the getter on the next line fetch the singleton again, so
        // unregistering goes through the current manager instance.
        UIVVMgr = null;
        // Unregisters by group name only, the same name used in all three registrations.
        UIVVMgr.UnRegisteGroupExternFunction("LoadingPanel");
    }

    protected override void VVUI_AfterAllControlInitForAutoGen()
    {
        // Registration happens before the subclass's VVUI_AfterAllControlInit runs.
        RegisteExternCall();
        VVUI_AfterAllControlInit();
    }
    protected override void VVUI_OnDisplayForAutoGen(UI.K.OnDisplay onDisplay)
    {
        VVUI_OnDisplay(onDisplay);
    }

    public override int GroupKind() { return -611233393; }
    /// <summary>
    /// This is the same index CallToMgr writes into its headers for this group.
    /// </summary>
    public override int GroupIndex() { return UI.Enum.Group.EnumToIndex(UI.K.Group.LoadingPanel); }
    /// <summary>
    /// Covers slots 0 through 14.
    /// </summary>
    public override int GroupKeyLength() { return 15; }
    protected abstract void VVUI_AfterAllControlInit();
}
}
