/*
 * Gives the logo panel typed access to its three controls in Controls slots 1 to 3 and to its two
 * atlas sprites, and supplies the group identity values the base group reads. No method here
 * carries the extern-call attribute, so RegisteExternCall and UnRegisteExternCall are empty.
 * VVUI_AfterAllControlInitForAutoGen still calls registration before the subclass init.
 */
using System;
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

namespace TORTEVIO.UI.Group.LogoPanel
{
public abstract class LogoPanel_AutoGen : IUIGroup<GroupKeys>
{
    public Controls.PanelControl_AutoGen Root { get { return this.Controls[1] as Controls.PanelControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Background { get { return this.Controls[2] as Controls.ImageControl_AutoGen; } }
    public Controls.ImageControl_AutoGen Logo { get { return this.Controls[3] as Controls.ImageControl_AutoGen; } }

    public class InnerLocalSprite
    {
        private IUIGroup<GroupKeys> _group;

        public InnerLocalSprite(IUIGroup<GroupKeys> group)
        {
            _group = group;
        }

        public enum Info { Empty=0, Logo=1, }
        /// <summary>
        /// Identity mapping: Empty reads atlas slot 0 and Logo reads slot 1.
        /// </summary>
        public static readonly int[] s_SpriteStartIndices = new int[]{ 0, 1,};
        public UnityEngine.Sprite Empty { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[0]]; } }
        public UnityEngine.Sprite Logo { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[1]]; } }
    }

    private InnerLocalSprite _localSprite;
    public InnerLocalSprite LocalSprite { get { if(_localSprite == null) _localSprite = new InnerLocalSprite(this); return _localSprite; } }
    private UIVVMgr _uIVVMgr;
    /// <summary>
    /// Resolved lazily from the manager singleton, as in the other groups.
    /// </summary>
    public UIVVMgr UIVVMgr { get { if(_uIVVMgr == null) _uIVVMgr = IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr; return _uIVVMgr; } set { _uIVVMgr = value; } }
    public void RegisteExternCall()
    {
    }
    
    public void UnRegisteExternCall()
    {
    }

    protected override void VVUI_AfterAllControlInitForAutoGen()
    {
        RegisteExternCall();
        VVUI_AfterAllControlInit();
    }
    protected override void VVUI_OnDisplayForAutoGen(UI.K.OnDisplay onDisplay)
    {
        VVUI_OnDisplay(onDisplay);
    }

    public override int GroupKind() { return 1160102464; }
    public override int GroupIndex() { return UI.Enum.Group.EnumToIndex(UI.K.Group.LogoPanel); }
    /// <summary>
    /// One more than 3, the highest slot used.
    /// </summary>
    public override int GroupKeyLength() { return 4; }
    protected abstract void VVUI_AfterAllControlInit();
}
}
