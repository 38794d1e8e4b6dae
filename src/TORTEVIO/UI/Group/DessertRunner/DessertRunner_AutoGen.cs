using System.Collections.Generic;
using System.Reflection;
using TORTEVIO.UI.Controls;
using TORTEVIO.UnityShare;
using OnDisplay = TORTEVIO.UI.K.OnDisplay;


namespace TORTEVIO.UI.Group.DessertRunner
{
    /// <summary>
    /// Base for the dessert-runner screen. Each control property reads a fixed slot of Controls, so
    /// slot numbers must match the order of GroupKeys, and a derived class fills in the abstract
    /// hooks.
    /// </summary>
    public abstract class DessertRunner_AutoGen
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
        /// Slots run from 1 to 82 with no gaps, and slot 0 (None) has no property here.
        /// GroupKeyLength returns 83 (GroupKeys.End) so that slot 82 is still in range.
        /// </summary>
        public PanelControl_AutoGen     Root            { get { return this.Controls[  1 ] as PanelControl_AutoGen;    } }
        public ImageControl_AutoGen     Table           { get { return this.Controls[  2 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     BgPanel         { get { return this.Controls[  3 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     GameView        { get { return this.Controls[  4 ] as ImageControl_AutoGen;    } }
        /// <summary>
        /// Question01 to Question07 take slots 5 to 11: the row of desserts shown before each run.
        /// </summary>
        public ImageControl_AutoGen     Question01      { get { return this.Controls[  5 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Question02      { get { return this.Controls[  6 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Question03      { get { return this.Controls[  7 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Question04      { get { return this.Controls[  8 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Question05      { get { return this.Controls[  9 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Question06      { get { return this.Controls[ 10 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Question07      { get { return this.Controls[ 11 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     AlayImage       { get { return this.Controls[ 12 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Finished        { get { return this.Controls[ 13 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     HidePanel       { get { return this.Controls[ 14 ] as ImageControl_AutoGen;    } }
        /// <summary>
        /// Step01 to Step10 take slots 15 to 24, one marker per stage.
        /// </summary>
        public ImageControl_AutoGen     Step01          { get { return this.Controls[ 15 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Step02          { get { return this.Controls[ 16 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Step03          { get { return this.Controls[ 17 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Step04          { get { return this.Controls[ 18 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Step05          { get { return this.Controls[ 19 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Step06          { get { return this.Controls[ 20 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Step07          { get { return this.Controls[ 21 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Step08          { get { return this.Controls[ 22 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Step09          { get { return this.Controls[ 23 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Step10          { get { return this.Controls[ 24 ] as ImageControl_AutoGen;    } }
        /// <summary>
        /// Dish01 to Dish15 take slots 25 to 39, so DishN is at slot N + 24; these are the board buttons.
        /// </summary>
        public ButtonControl_AutoGen    Dish01          { get { return this.Controls[ 25 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish02          { get { return this.Controls[ 26 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish03          { get { return this.Controls[ 27 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish04          { get { return this.Controls[ 28 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish05          { get { return this.Controls[ 29 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish06          { get { return this.Controls[ 30 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish07          { get { return this.Controls[ 31 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish08          { get { return this.Controls[ 32 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish09          { get { return this.Controls[ 33 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish10          { get { return this.Controls[ 34 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish11          { get { return this.Controls[ 35 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish12          { get { return this.Controls[ 36 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish13          { get { return this.Controls[ 37 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish14          { get { return this.Controls[ 38 ] as ButtonControl_AutoGen;   } }
        public ButtonControl_AutoGen    Dish15          { get { return this.Controls[ 39 ] as ButtonControl_AutoGen;   } }
        /// <summary>
        /// Food01 to Food15 take slots 40 to 54, the dessert icons on the board buttons.
        /// </summary>
        public ImageControl_AutoGen     Food01          { get { return this.Controls[ 40 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food02          { get { return this.Controls[ 41 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food03          { get { return this.Controls[ 42 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food04          { get { return this.Controls[ 43 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food05          { get { return this.Controls[ 44 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food06          { get { return this.Controls[ 45 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food07          { get { return this.Controls[ 46 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food08          { get { return this.Controls[ 47 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food09          { get { return this.Controls[ 48 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food10          { get { return this.Controls[ 49 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food11          { get { return this.Controls[ 50 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food12          { get { return this.Controls[ 51 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food13          { get { return this.Controls[ 52 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food14          { get { return this.Controls[ 53 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Food15          { get { return this.Controls[ 54 ] as ImageControl_AutoGen;    } }
        /// <summary>
        /// Frame01 to Frame15 take slots 55 to 69, the touch frames over the board buttons.
        /// </summary>
        public ImageControl_AutoGen     Frame01         { get { return this.Controls[ 55 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame02         { get { return this.Controls[ 56 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame03         { get { return this.Controls[ 57 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame04         { get { return this.Controls[ 58 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame05         { get { return this.Controls[ 59 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame06         { get { return this.Controls[ 60 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame07         { get { return this.Controls[ 61 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame08         { get { return this.Controls[ 62 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame09         { get { return this.Controls[ 63 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame10         { get { return this.Controls[ 64 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame11         { get { return this.Controls[ 65 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame12         { get { return this.Controls[ 66 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame13         { get { return this.Controls[ 67 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame14         { get { return this.Controls[ 68 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Frame15         { get { return this.Controls[ 69 ] as ImageControl_AutoGen;    } }
        /// <summary>
        /// The remaining single controls take slots 70 to 82. If a control is inserted anywhere
        /// above, every later slot number and GroupKeyLength must move with it.
        /// </summary>
        public ImageControl_AutoGen     HidePanel2      { get { return this.Controls[ 70 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Warning         { get { return this.Controls[ 71 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     BarTop          { get { return this.Controls[ 72 ] as ImageControl_AutoGen;    } }
        public ButtonControl_AutoGen    Pause           { get { return this.Controls[ 73 ] as ButtonControl_AutoGen;   } }
        public TextControl_AutoGen      NextRank        { get { return this.Controls[ 74 ] as TextControl_AutoGen;     } }
        public TextControl_AutoGen      NextScore       { get { return this.Controls[ 75 ] as TextControl_AutoGen;     } }
        public TextControl_AutoGen      Score           { get { return this.Controls[ 76 ] as TextControl_AutoGen;     } }
        public ImageControl_AutoGen     BarBottom       { get { return this.Controls[ 77 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Heart1          { get { return this.Controls[ 78 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Heart2          { get { return this.Controls[ 79 ] as ImageControl_AutoGen;    } }
        public ImageControl_AutoGen     Heart3          { get { return this.Controls[ 80 ] as ImageControl_AutoGen;    } }
        public SliderControl_AutoGen    TimeBar         { get { return this.Controls[ 81 ] as SliderControl_AutoGen;   } }
        public TextControl_AutoGen      RemainSecond    { get { return this.Controls[ 82 ] as TextControl_AutoGen;     } }

        /// <summary>
        /// Typed view over the group's local sprite atlas. Each sprite is looked up on every
        /// access, not cached.
        /// </summary>
        public class InnerLocalSprite
        {
            /// <summary>
            /// Enum values equal the positions in s_SpriteStartIndices, not atlas positions.
            /// </summary>
            public enum Info
            {
                Alay1 = 0,
                Alay2 = 1,
                Alay3 = 2,
                Alay4 = 3,
                Count = 4,
                EmptyBar = 5,
                Failed = 6,
                IconFood = 7,
                IconFoodB = 8,
                Plate = 9,
                Qmark = 10,
                Success = 11,
            }
            IUIGroup<GroupKeys>     _group;
            public InnerLocalSprite( IUIGroup<GroupKeys> group ) { _group = group; }

            /// <summary>
            /// Maps each Info entry to its first atlas index. Most entries take one atlas slot.
            /// IconFood has start 6 and IconFoodB start 21; a Food value (Food_01 to Food_15) is
            /// added to the start, so their icons sit at 7 to 21 and 22 to 36, Plate is at 37 and
            /// the atlas holds 40 sprites.
            /// </summary>
            public static readonly int[]            s_SpriteStartIndices   = new[]{
                0,          //  0: Alay1     
                1,          //  1: Alay2     
                2,          //  2: Alay3     
                3,          //  3: Alay4     
                4,          //  4: Count     
                5,          //  5: EmptyBar  
                6,          //  6: Failed    
                6,          //  7: IconFood  
                21,          //  8: IconFoodB 
                37,          //  9: Plate     
                38,          //  10: Qmark     
                39,          //  11: Success   
                         };
            /// <summary>
            /// A fixed index is passed straight into the atlas. If the atlas has fewer sprites than
            /// the table expects, the lookup fails here and not at load time.
            /// </summary>
            public UnityEngine.Sprite Alay1     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  0 ]     ]; } }
            public UnityEngine.Sprite Alay2     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  1 ]     ]; } }
            public UnityEngine.Sprite Alay3     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  2 ]     ]; } }
            public UnityEngine.Sprite Alay4     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  3 ]     ]; } }
            public UnityEngine.Sprite Count     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  4 ]     ]; } }
            public UnityEngine.Sprite EmptyBar  { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  5 ]     ]; } }
            public UnityEngine.Sprite Failed    { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  6 ]     ]; } }
            /// <summary>
            /// The food enum value is added to the IconFood start index. For example, Food_03 reads
            /// atlas index 6 + 3 = 9. Values from 1 to 15 stay below IconFoodB's first icon at 22.
            /// </summary>
            public UnityEngine.Sprite GetIconFood( TORTEVIO.R.K.Food idx ) { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  7 ] + (int)idx     ]; }
            /// <summary>
            /// Same as GetIconFood for the second set of dessert icons (atlas 22 to 36).
            /// </summary>
            public UnityEngine.Sprite GetIconFoodB( TORTEVIO.R.K.Food idx ) { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  8 ] + (int)idx     ]; }
            public UnityEngine.Sprite Plate     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  9 ]     ]; } }
            public UnityEngine.Sprite Qmark     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  10 ]     ]; } }
            public UnityEngine.Sprite Success   { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  11 ]     ]; } }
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
        /// key pair "DessertRunner"/"GameStart". If no method with that name is in the list, Find
        /// returns null and reading MethodInfo throws.
        /// </summary>
        void RegisteExternCallGameStart( List<TORTEVIO.Reflection.GetMethodAttrebute> methods )
        {
            UIVVMgr.RegisteGroupExternFunction(    "DessertRunner", "GameStart", System.Delegate.CreateDelegate( typeof(System.Action), this, methods.Find( v => v.MethodInfo.Name == "GameStart" ).MethodInfo ) as System.Action );
        }
        #endregion
        #region [UIGroupExternCall] SendResult
        /// <summary>
        /// Same binding as GameStart, for the method named "SendResult". That method must take no
        /// arguments and return void.
        /// </summary>
        void RegisteExternCallSendResult( List<TORTEVIO.Reflection.GetMethodAttrebute> methods )
        {
            UIVVMgr.RegisteGroupExternFunction(    "DessertRunner", "SendResult", System.Delegate.CreateDelegate( typeof(System.Action), this, methods.Find( v => v.MethodInfo.Name == "SendResult" ).MethodInfo ) as System.Action );
        }
        #endregion

        public void RegisteExternCall()
        {
            System.Type t = this.GetType();

            // FlattenHierarchy together with the runtime type lets this pick up members declared
            // on both the derived and the base types.
            List<TORTEVIO.Reflection.GetMethodAttrebute> methods = TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen>( t , BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy );

            RegisteExternCallGameStart( methods );
            RegisteExternCallSendResult( methods );
        }

        /// <summary>
        /// Clears the cached manager first, so the getter on the next line fetches the current
        /// singleton before the call. All functions under "DessertRunner" are removed in one call.
        /// </summary>
        public void UnRegisteExternCall()
        {
            UIVVMgr = null;
            UIVVMgr.UnRegisteGroupExternFunction(    "DessertRunner" );

        }

        /// <summary>
        /// Hooks are registered before the derived init runs, so the derived class can count on
        /// GameStart and SendResult already being reachable from outside.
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
        /// Fixed identifier for this group kind (K.Group.DessertRunner), returned unchanged on every
        /// call.
        /// </summary>
        public override int GroupKind()
        {
            return -138853437;
        }

        /// <summary>
        /// Derives the index from the DessertRunner group enum, so it follows any reordering of
        /// that enum.
        /// </summary>
        public override int GroupIndex()
        {
            return Enum.Group.EnumToIndex( TORTEVIO.UI.K.Group.DessertRunner );
        }

        /// <summary>
        /// Equals the highest control slot used above (82) plus one.
        /// </summary>
        public override int GroupKeyLength()
        {
            return 83;
        }

    }
}
