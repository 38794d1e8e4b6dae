using System.Collections.Generic;
using System.Reflection;
using TORTEVIO.UI.Controls;
using TORTEVIO.UnityShare;
using OnDisplay = TORTEVIO.UI.K.OnDisplay;


namespace TORTEVIO.UI.Group.PenguinHouse
{
    /// <summary>
    /// Base for the penguin-house screen. Each control property reads a fixed slot of Controls, so
    /// slot numbers must match the order of GroupKeys, and a derived class fills in the abstract
    /// hooks.
    /// </summary>
    public abstract class PenguinHouse_AutoGen
        : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// Created on first access of LocalSprite, so each group holds at most one sprite view.
        /// </summary>
        InnerLocalSprite                _localSprite;
        /// <summary>
        /// Filled from the shared manager instance on first read of UIVVMgr; setting it to null
        /// makes the next read fetch the instance again.
        /// </summary>
        UIVVMgr                         _uIVVMgr;



#pragma warning disable 0169
        /// <summary>
        /// Slots run from 1 to 96 with no gaps, and slot 0 (None) has no property here.
        /// GroupKeyLength returns 97 (GroupKeys.End) so that slot 96 is still in range.
        /// </summary>
        public PanelControl_AutoGen            Root            { get { return this.Controls[  1 ] as PanelControl_AutoGen;            } }
        public ImageControl_AutoGen            BgPanel         { get { return this.Controls[  2 ] as ImageControl_AutoGen;            } }
        public ImageControl_AutoGen            GameView        { get { return this.Controls[  3 ] as ImageControl_AutoGen;            } }
        /// <summary>
        /// Position markers: only their anchored positions are read.
        /// </summary>
        public PanelControl_AutoGen            LeftPos         { get { return this.Controls[  4 ] as PanelControl_AutoGen;            } }
        public PanelControl_AutoGen            RightPos        { get { return this.Controls[  5 ] as PanelControl_AutoGen;            } }
        public PanelControl_AutoGen            HidePos         { get { return this.Controls[  6 ] as PanelControl_AutoGen;            } }
        /// <summary>
        /// Pos1 to Pos9 take slots 7 to 15, so PosN is at slot N + 6; Pos1 is the front of the line.
        /// </summary>
        public PanelControl_AutoGen            Pos1            { get { return this.Controls[  7 ] as PanelControl_AutoGen;            } }
        public PanelControl_AutoGen            Pos2            { get { return this.Controls[  8 ] as PanelControl_AutoGen;            } }
        public PanelControl_AutoGen            Pos3            { get { return this.Controls[  9 ] as PanelControl_AutoGen;            } }
        public PanelControl_AutoGen            Pos4            { get { return this.Controls[ 10 ] as PanelControl_AutoGen;            } }
        public PanelControl_AutoGen            Pos5            { get { return this.Controls[ 11 ] as PanelControl_AutoGen;            } }
        public PanelControl_AutoGen            Pos6            { get { return this.Controls[ 12 ] as PanelControl_AutoGen;            } }
        public PanelControl_AutoGen            Pos7            { get { return this.Controls[ 13 ] as PanelControl_AutoGen;            } }
        public PanelControl_AutoGen            Pos8            { get { return this.Controls[ 14 ] as PanelControl_AutoGen;            } }
        public PanelControl_AutoGen            Pos9            { get { return this.Controls[ 15 ] as PanelControl_AutoGen;            } }
        /// <summary>
        /// Red01 to Red15 take slots 16 to 30, so RedN is at slot N + 15.
        /// </summary>
        public PenguinObjControl_AutoGen       Red01           { get { return this.Controls[ 16 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red02           { get { return this.Controls[ 17 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red03           { get { return this.Controls[ 18 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red04           { get { return this.Controls[ 19 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red05           { get { return this.Controls[ 20 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red06           { get { return this.Controls[ 21 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red07           { get { return this.Controls[ 22 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red08           { get { return this.Controls[ 23 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red09           { get { return this.Controls[ 24 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red10           { get { return this.Controls[ 25 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red11           { get { return this.Controls[ 26 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red12           { get { return this.Controls[ 27 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red13           { get { return this.Controls[ 28 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red14           { get { return this.Controls[ 29 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Red15           { get { return this.Controls[ 30 ] as PenguinObjControl_AutoGen;       } }
        /// <summary>
        /// Blue01 to Blue15 take slots 31 to 45, so BlueN is at slot N + 30.
        /// </summary>
        public PenguinObjControl_AutoGen       Blue01          { get { return this.Controls[ 31 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue02          { get { return this.Controls[ 32 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue03          { get { return this.Controls[ 33 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue04          { get { return this.Controls[ 34 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue05          { get { return this.Controls[ 35 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue06          { get { return this.Controls[ 36 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue07          { get { return this.Controls[ 37 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue08          { get { return this.Controls[ 38 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue09          { get { return this.Controls[ 39 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue10          { get { return this.Controls[ 40 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue11          { get { return this.Controls[ 41 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue12          { get { return this.Controls[ 42 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue13          { get { return this.Controls[ 43 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue14          { get { return this.Controls[ 44 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Blue15          { get { return this.Controls[ 45 ] as PenguinObjControl_AutoGen;       } }
        /// <summary>
        /// Green01 to Green15 take slots 46 to 60, so GreenN is at slot N + 45.
        /// </summary>
        public PenguinObjControl_AutoGen       Green01         { get { return this.Controls[ 46 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green02         { get { return this.Controls[ 47 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green03         { get { return this.Controls[ 48 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green04         { get { return this.Controls[ 49 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green05         { get { return this.Controls[ 50 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green06         { get { return this.Controls[ 51 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green07         { get { return this.Controls[ 52 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green08         { get { return this.Controls[ 53 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green09         { get { return this.Controls[ 54 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green10         { get { return this.Controls[ 55 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green11         { get { return this.Controls[ 56 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green12         { get { return this.Controls[ 57 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green13         { get { return this.Controls[ 58 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green14         { get { return this.Controls[ 59 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Green15         { get { return this.Controls[ 60 ] as PenguinObjControl_AutoGen;       } }
        /// <summary>
        /// Yellow01 to Yellow15 take slots 61 to 75, so YellowN is at slot N + 60.
        /// </summary>
        public PenguinObjControl_AutoGen       Yellow01        { get { return this.Controls[ 61 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow02        { get { return this.Controls[ 62 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow03        { get { return this.Controls[ 63 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow04        { get { return this.Controls[ 64 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow05        { get { return this.Controls[ 65 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow06        { get { return this.Controls[ 66 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow07        { get { return this.Controls[ 67 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow08        { get { return this.Controls[ 68 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow09        { get { return this.Controls[ 69 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow10        { get { return this.Controls[ 70 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow11        { get { return this.Controls[ 71 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow12        { get { return this.Controls[ 72 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow13        { get { return this.Controls[ 73 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow14        { get { return this.Controls[ 74 ] as PenguinObjControl_AutoGen;       } }
        public PenguinObjControl_AutoGen       Yellow15        { get { return this.Controls[ 75 ] as PenguinObjControl_AutoGen;       } }
        public ImageControl_AutoGen            Sky             { get { return this.Controls[ 76 ] as ImageControl_AutoGen;            } }
        /// <summary>
        /// Penguin1 to Penguin4 take slots 77 to 80, so PenguinN is at slot N + 76.
        /// </summary>
        public ImageControl_AutoGen            Penguin1        { get { return this.Controls[ 77 ] as ImageControl_AutoGen;            } }
        public ImageControl_AutoGen            Penguin2        { get { return this.Controls[ 78 ] as ImageControl_AutoGen;            } }
        public ImageControl_AutoGen            Penguin3        { get { return this.Controls[ 79 ] as ImageControl_AutoGen;            } }
        public ImageControl_AutoGen            Penguin4        { get { return this.Controls[ 80 ] as ImageControl_AutoGen;            } }
        /// <summary>
        /// The remaining single controls take slots 81 to 96. If a control is inserted anywhere
        /// above, every later slot number and GroupKeyLength must move with it.
        /// </summary>
        public ImageControl_AutoGen            Lutie           { get { return this.Controls[ 81 ] as ImageControl_AutoGen;            } }
        public ImageControl_AutoGen            Wall            { get { return this.Controls[ 82 ] as ImageControl_AutoGen;            } }
        public ImageControl_AutoGen            Warning         { get { return this.Controls[ 83 ] as ImageControl_AutoGen;            } }
        public TextControl_AutoGen             Combo           { get { return this.Controls[ 84 ] as TextControl_AutoGen;             } }
        public ImageControl_AutoGen            BarBottom       { get { return this.Controls[ 85 ] as ImageControl_AutoGen;            } }
        public SliderControl_AutoGen           TimeBar         { get { return this.Controls[ 86 ] as SliderControl_AutoGen;           } }
        public TextControl_AutoGen             RemainSecond    { get { return this.Controls[ 87 ] as TextControl_AutoGen;             } }
        public TextControl_AutoGen             LeftText        { get { return this.Controls[ 88 ] as TextControl_AutoGen;             } }
        public TextControl_AutoGen             RightText       { get { return this.Controls[ 89 ] as TextControl_AutoGen;             } }
        public ButtonControl_AutoGen           Left            { get { return this.Controls[ 90 ] as ButtonControl_AutoGen;           } }
        public ButtonControl_AutoGen           Right           { get { return this.Controls[ 91 ] as ButtonControl_AutoGen;           } }
        public ImageControl_AutoGen            BarTop          { get { return this.Controls[ 92 ] as ImageControl_AutoGen;            } }
        public ButtonControl_AutoGen           Pause           { get { return this.Controls[ 93 ] as ButtonControl_AutoGen;           } }
        public TextControl_AutoGen             NextRank        { get { return this.Controls[ 94 ] as TextControl_AutoGen;             } }
        public TextControl_AutoGen             NextScore       { get { return this.Controls[ 95 ] as TextControl_AutoGen;             } }
        public TextControl_AutoGen             Score           { get { return this.Controls[ 96 ] as TextControl_AutoGen;             } }

        /// <summary>
        /// Typed view over the group's local sprite atlas. Each sprite is looked up on every
        /// access, not cached.
        /// </summary>
        public class InnerLocalSprite
        {
            /// <summary>
            /// Names are in alphabetical order and match the atlas order, so each enum value equals
            /// its atlas index.
            /// </summary>
            public enum Info
            {
                Blue1 = 0,
                Blue2 = 1,
                Green1 = 2,
                Green2 = 3,
                Lutie1 = 4,
                Lutie2 = 5,
                Lutie3 = 6,
                Red1 = 7,
                Red2 = 8,
                Yellow1 = 9,
                Yellow2 = 10,
            }
            IUIGroup<GroupKeys>     _group;
            public InnerLocalSprite( IUIGroup<GroupKeys> group ) { _group = group; }

            /// <summary>
            /// Maps each Info entry to its atlas index; every entry takes one atlas slot.
            /// </summary>
            public static readonly int[]            s_SpriteStartIndices   = new[]{
                0,          //  0: Blue1      
                1,          //  1: Blue2      
                2,          //  2: Green1     
                3,          //  3: Green2     
                4,          //  4: Lutie1     
                5,          //  5: Lutie2     
                6,          //  6: Lutie3     
                7,          //  7: Red1       
                8,          //  8: Red2       
                9,          //  9: Yellow1    
                10,          //  10: Yellow2    
                         };
            /// <summary>
            /// A fixed index is passed straight into the atlas. If the atlas has fewer sprites than
            /// the table expects, the lookup fails here and not at load time.
            /// </summary>
            public UnityEngine.Sprite Blue1     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  0 ]     ]; } }
            public UnityEngine.Sprite Blue2     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  1 ]     ]; } }
            public UnityEngine.Sprite Green1    { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  2 ]     ]; } }
            public UnityEngine.Sprite Green2    { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  3 ]     ]; } }
            public UnityEngine.Sprite Lutie1    { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  4 ]     ]; } }
            public UnityEngine.Sprite Lutie2    { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  5 ]     ]; } }
            public UnityEngine.Sprite Lutie3    { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  6 ]     ]; } }
            public UnityEngine.Sprite Red1      { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  7 ]     ]; } }
            public UnityEngine.Sprite Red2      { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  8 ]     ]; } }
            public UnityEngine.Sprite Yellow1   { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  9 ]     ]; } }
            public UnityEngine.Sprite Yellow2   { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  10 ]     ]; } }
        }

        /// <summary>
        /// Lazily builds the sprite view bound to this group on first access, and later reads
        /// return the same object.
        /// </summary>
        public InnerLocalSprite LocalSprite { get { if ( _localSprite == null ) { _localSprite = new InnerLocalSprite(this); } return _localSprite; } }

        /// <summary>
        /// Null-coalescing getter: a null field is refilled from the shared singleton cast to
        /// UIVVMgr. If that cast fails, the property stays null and the next read tries again.
        /// </summary>
        public UIVVMgr      UIVVMgr     { get { return _uIVVMgr == null ? _uIVVMgr = IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr : _uIVVMgr ; } set { _uIVVMgr = value; } }

        #region [UIGroupExternCall] GameStart
        /// <summary>
        /// Binds the method named "GameStart" on this instance as a parameterless Action under the
        /// key pair "PenguinHouse"/"GameStart". If no method with that name is in the list, Find
        /// returns null and reading MethodInfo throws.
        /// </summary>
        void RegisteExternCallGameStart( List<TORTEVIO.Reflection.GetMethodAttrebute> methods )
        {
            UIVVMgr.RegisteGroupExternFunction(    "PenguinHouse", "GameStart", System.Delegate.CreateDelegate( typeof(System.Action), this, methods.Find( v => v.MethodInfo.Name == "GameStart" ).MethodInfo ) as System.Action );
        }
        #endregion
        #region [UIGroupExternCall] LeaveGameFromPauseWindow
        /// <summary>
        /// Same binding as GameStart, for the method named "LeaveGameFromPauseWindow".
        /// </summary>
        void RegisteExternCallLeaveGameFromPauseWindow( List<TORTEVIO.Reflection.GetMethodAttrebute> methods )
        {
            UIVVMgr.RegisteGroupExternFunction(    "PenguinHouse", "LeaveGameFromPauseWindow", System.Delegate.CreateDelegate( typeof(System.Action), this, methods.Find( v => v.MethodInfo.Name == "LeaveGameFromPauseWindow" ).MethodInfo ) as System.Action );
        }
        #endregion
        #region [UIGroupExternCall] SendResult
        /// <summary>
        /// Same binding as GameStart, for the method named "SendResult". That method must take no
        /// arguments and return void.
        /// </summary>
        void RegisteExternCallSendResult( List<TORTEVIO.Reflection.GetMethodAttrebute> methods )
        {
            UIVVMgr.RegisteGroupExternFunction(    "PenguinHouse", "SendResult", System.Delegate.CreateDelegate( typeof(System.Action), this, methods.Find( v => v.MethodInfo.Name == "SendResult" ).MethodInfo ) as System.Action );
        }
        #endregion

        public void RegisteExternCall()
        {
            System.Type t = this.GetType();
            
            // FlattenHierarchy together with the runtime type lets this pick up members declared
            // on both the derived and the base types.
            List<TORTEVIO.Reflection.GetMethodAttrebute> methods = TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen>( t , BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy );
            
            RegisteExternCallGameStart( methods );
            RegisteExternCallLeaveGameFromPauseWindow( methods );
            RegisteExternCallSendResult( methods );
        }

        /// <summary>
        /// Clears the cached manager first, so the getter on the next line fetches the current
        /// singleton before the call. All functions under "PenguinHouse" are removed in one call.
        /// </summary>
        public void UnRegisteExternCall()
        {
            UIVVMgr = null;
            UIVVMgr.UnRegisteGroupExternFunction(    "PenguinHouse" );

        }

        /// <summary>
        /// Hooks are registered before the derived init runs, so the derived class can count on
        /// GameStart, LeaveGameFromPauseWindow and SendResult already being reachable from outside.
        /// </summary>
        protected override void VVUI_AfterAllControlInitForAutoGen()
        {
            RegisteExternCall();
            VVUI_AfterAllControlInit();
        }
        /// <summary>
        /// Called once the base has finished registration, after all controls exist.
        /// </summary>
        protected abstract void VVUI_AfterAllControlInit();

        /// <summary>
        /// Passes the display event straight through to the derived class; the base does no display
        /// work of its own.
        /// </summary>
        protected override void VVUI_OnDisplayForAutoGen( OnDisplay onDisplay )
        {
            VVUI_OnDisplay( onDisplay );
        }

        /// <summary>
        /// Fixed identifier for this group kind (K.Group.PenguinHouse), returned unchanged on every
        /// call.
        /// </summary>
        public override int GroupKind()
        {
            return -850424349;
        }
        
        /// <summary>
        /// Derives the index from the PenguinHouse group enum, so it follows any reordering of that
        /// enum.
        /// </summary>
        public override int GroupIndex()
        {
            return Enum.Group.EnumToIndex( TORTEVIO.UI.K.Group.PenguinHouse );
        }

        /// <summary>
        /// Equals the highest control slot used above (96) plus one.
        /// </summary>
        public override int GroupKeyLength()
        {
            return 97;
        }
      
    }
}
