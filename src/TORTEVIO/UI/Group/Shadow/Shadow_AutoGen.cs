/*
 * Serves as the base for the Shadow UI group: it supplies the group's identity values and lazily
 * caches the UIVVMgr instance. It also forwards the framework's after-init and display callbacks
 * to hooks a subclass provides, and exposes control slot 1 as the root panel.
 */
using TORTEVIO.UI.Controls;

namespace TORTEVIO.UI.Group.Shadow
{
    // TORTEVIO.UI.Group.Shadow
    public abstract class Shadow_AutoGen : IUIGroup<GroupKeys>
    {
        #region UIVV
        private UIVVMgr			_uIVVMgr = null;
        public UIVVMgr			UIVVMgr {
            get {
                // The first read resolves the manager from UIVVMgr.Instance and caches it;
                // assigning null through the setter makes the next read look it up again.
                if (_uIVVMgr == null)
                {
                    _uIVVMgr = UIVVMgr.Instance as UIVVMgr;
                }
                return _uIVVMgr;
            }
            set {
                _uIVVMgr = value;
            }
        }
        #endregion UIVV


        #region AutoGen
        #region 将所有Control控制器初始化完成之后,负责其他相关初始化
        /// <summary> 将所有Control控制器初始化完成之后,负责其他相关初始化
        /// </summary>
        abstract protected void VVUI_AfterAllControlInit();
        /// <summary>
        /// RegisteExternCall runs before the subclass hook, so any extern-call registration is in
        /// place before subclass initialization starts.
        /// </summary>
        protected override void VVUI_AfterAllControlInitForAutoGen()
        {
            RegisteExternCall();
            VVUI_AfterAllControlInit();
        }
        public void RegisteExternCall()  { }
        public void UnRegisteExternCall(){ }
        #endregion 将所有Control控制器初始化完成之后,负责其他相关初始化

        #region 显示/关闭状态
        /// <summary> 显示/关闭状态
        /// </summary>
        /// <param name="onDisplay"> Visible/Invisible </param>
        protected override void VVUI_OnDisplayForAutoGen(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            VVUI_OnDisplay(onDisplay);
        }
        #endregion 显示/关闭状态


        public PanelControl_AutoGen Root
        {
            get {
                // Assumes slot 1 of Controls holds the root panel; a control of any other type
                // yields null through the as cast.
                return Controls[1] as PanelControl_AutoGen;
            }
        }

        #region public Autogen

        public override int    GroupKind()         { return 62902519; }
        public override int    GroupIndex()        { return Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.Shadow); }
        public override int    GroupKeyLength()    { return 2; }

        #endregion public Autogen
        #endregion AutoGen
    }    // UIGroup End!
}        // TORTEVIO.UI.Group.Shadow End!
