/*
 * Binds one UI group's generated controls, local sprites and externally callable functions to
 * fixed numeric slots. Controls are read from the inherited Controls collection at fixed indices 1
 * through 140. Sprites are read from LocalSpriteAtlas through a start-index table in the nested
 * InnerLocalSprite class. After all controls initialize, the base hook registers the GameStart and
 * SendResult methods with the UI manager under the group name GemStoneMine, and only then calls
 * the subclass's own init hook. The runtime type, including inherited members, must have
 * parameterless methods named GameStart and SendResult that carry the UIGroupExternCallAutoGen
 * attribute, or registration throws.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO;
using TORTEVIO.R;
using TORTEVIO.UI;
using TORTEVIO.UI.Controls;
using TORTEVIO.UnityShare;
using OnDisplay = TORTEVIO.UI.K.OnDisplay;


namespace TORTEVIO.UI.Group.GemStoneMine
{
    /// <summary>
    /// Abstract, so a concrete subclass must supply VVUI_AfterAllControlInit and the two attributed
    /// extern methods that RegisteExternCall binds by name.
    /// </summary>
    public abstract class GemStoneMine_AutoGen
        : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// Stays null until the LocalSprite property first reads it, then holds the single instance
        /// for this group.
        /// </summary>
        InnerLocalSprite                _localSprite;
        /// <summary>
        /// Cached manager reference. While it is null, every read of the UIVVMgr property looks up
        /// the singleton again.
        /// </summary>
        UIVVMgr                         _uIVVMgr;



#pragma warning disable 0169    // 若使用 Unity 插件的自訂屬性結構，將可能出現看似不合理的警告，
        /// <summary>
        /// Index 0 is not exposed by any property here; the first exposed slot is 1. Each getter
        /// casts with as, so a control of a different type in a slot gives null instead of an
        /// exception.
        /// </summary>
        public PanelControl_AutoGen     Root            { get { return this.Controls[  1 ] as PanelControl_AutoGen;     } }
        public ImageControl_AutoGen     Table           { get { return this.Controls[  2 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     BgPanel         { get { return this.Controls[  3 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     GameView        { get { return this.Controls[  4 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Nazar           { get { return this.Controls[  5 ] as ImageControl_AutoGen;     } }
        /// <summary>
        /// Box01 through Box42 fill slots 6 to 47, so BoxN sits at slot N + 5. For example, Box10
        /// reads slot 15 and Box42 reads slot 47.
        /// </summary>
        public ButtonControl_AutoGen    Box01           { get { return this.Controls[  6 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box02           { get { return this.Controls[  7 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box03           { get { return this.Controls[  8 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box04           { get { return this.Controls[  9 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box05           { get { return this.Controls[ 10 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box06           { get { return this.Controls[ 11 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box07           { get { return this.Controls[ 12 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box08           { get { return this.Controls[ 13 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box09           { get { return this.Controls[ 14 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box10           { get { return this.Controls[ 15 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box11           { get { return this.Controls[ 16 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box12           { get { return this.Controls[ 17 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box13           { get { return this.Controls[ 18 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box14           { get { return this.Controls[ 19 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box15           { get { return this.Controls[ 20 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box16           { get { return this.Controls[ 21 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box17           { get { return this.Controls[ 22 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box18           { get { return this.Controls[ 23 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box19           { get { return this.Controls[ 24 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box20           { get { return this.Controls[ 25 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box21           { get { return this.Controls[ 26 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box22           { get { return this.Controls[ 27 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box23           { get { return this.Controls[ 28 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box24           { get { return this.Controls[ 29 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box25           { get { return this.Controls[ 30 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box26           { get { return this.Controls[ 31 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box27           { get { return this.Controls[ 32 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box28           { get { return this.Controls[ 33 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box29           { get { return this.Controls[ 34 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box30           { get { return this.Controls[ 35 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box31           { get { return this.Controls[ 36 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box32           { get { return this.Controls[ 37 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box33           { get { return this.Controls[ 38 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box34           { get { return this.Controls[ 39 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box35           { get { return this.Controls[ 40 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box36           { get { return this.Controls[ 41 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box37           { get { return this.Controls[ 42 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box38           { get { return this.Controls[ 43 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box39           { get { return this.Controls[ 44 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box40           { get { return this.Controls[ 45 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box41           { get { return this.Controls[ 46 ] as ButtonControl_AutoGen;    } }
        public ButtonControl_AutoGen    Box42           { get { return this.Controls[ 47 ] as ButtonControl_AutoGen;    } }
        /// <summary>
        /// Item01 through Item42 fill slots 48 to 89, so ItemN sits at slot N + 47. For example,
        /// Item01 reads slot 48 and Item42 reads slot 89.
        /// </summary>
        public ImageControl_AutoGen     Item01          { get { return this.Controls[ 48 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item02          { get { return this.Controls[ 49 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item03          { get { return this.Controls[ 50 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item04          { get { return this.Controls[ 51 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item05          { get { return this.Controls[ 52 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item06          { get { return this.Controls[ 53 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item07          { get { return this.Controls[ 54 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item08          { get { return this.Controls[ 55 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item09          { get { return this.Controls[ 56 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item10          { get { return this.Controls[ 57 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item11          { get { return this.Controls[ 58 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item12          { get { return this.Controls[ 59 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item13          { get { return this.Controls[ 60 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item14          { get { return this.Controls[ 61 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item15          { get { return this.Controls[ 62 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item16          { get { return this.Controls[ 63 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item17          { get { return this.Controls[ 64 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item18          { get { return this.Controls[ 65 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item19          { get { return this.Controls[ 66 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item20          { get { return this.Controls[ 67 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item21          { get { return this.Controls[ 68 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item22          { get { return this.Controls[ 69 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item23          { get { return this.Controls[ 70 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item24          { get { return this.Controls[ 71 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item25          { get { return this.Controls[ 72 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item26          { get { return this.Controls[ 73 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item27          { get { return this.Controls[ 74 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item28          { get { return this.Controls[ 75 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item29          { get { return this.Controls[ 76 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item30          { get { return this.Controls[ 77 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item31          { get { return this.Controls[ 78 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item32          { get { return this.Controls[ 79 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item33          { get { return this.Controls[ 80 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item34          { get { return this.Controls[ 81 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item35          { get { return this.Controls[ 82 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item36          { get { return this.Controls[ 83 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item37          { get { return this.Controls[ 84 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item38          { get { return this.Controls[ 85 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item39          { get { return this.Controls[ 86 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item40          { get { return this.Controls[ 87 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item41          { get { return this.Controls[ 88 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Item42          { get { return this.Controls[ 89 ] as ImageControl_AutoGen;     } }
        /// <summary>
        /// Frame01 through Frame42 fill slots 90 to 131, so FrameN sits at slot N + 89. For
        /// example, Frame01 reads slot 90 and Frame42 reads slot 131.
        /// </summary>
        public ImageControl_AutoGen     Frame01         { get { return this.Controls[ 90 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame02         { get { return this.Controls[ 91 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame03         { get { return this.Controls[ 92 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame04         { get { return this.Controls[ 93 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame05         { get { return this.Controls[ 94 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame06         { get { return this.Controls[ 95 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame07         { get { return this.Controls[ 96 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame08         { get { return this.Controls[ 97 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame09         { get { return this.Controls[ 98 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame10         { get { return this.Controls[ 99 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame11         { get { return this.Controls[ 100 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame12         { get { return this.Controls[ 101 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame13         { get { return this.Controls[ 102 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame14         { get { return this.Controls[ 103 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame15         { get { return this.Controls[ 104 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame16         { get { return this.Controls[ 105 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame17         { get { return this.Controls[ 106 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame18         { get { return this.Controls[ 107 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame19         { get { return this.Controls[ 108 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame20         { get { return this.Controls[ 109 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame21         { get { return this.Controls[ 110 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame22         { get { return this.Controls[ 111 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame23         { get { return this.Controls[ 112 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame24         { get { return this.Controls[ 113 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame25         { get { return this.Controls[ 114 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame26         { get { return this.Controls[ 115 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame27         { get { return this.Controls[ 116 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame28         { get { return this.Controls[ 117 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame29         { get { return this.Controls[ 118 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame30         { get { return this.Controls[ 119 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame31         { get { return this.Controls[ 120 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame32         { get { return this.Controls[ 121 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame33         { get { return this.Controls[ 122 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame34         { get { return this.Controls[ 123 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame35         { get { return this.Controls[ 124 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame36         { get { return this.Controls[ 125 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame37         { get { return this.Controls[ 126 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame38         { get { return this.Controls[ 127 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame39         { get { return this.Controls[ 128 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame40         { get { return this.Controls[ 129 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame41         { get { return this.Controls[ 130 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     Frame42         { get { return this.Controls[ 131 ] as ImageControl_AutoGen;     } }
        /// <summary>
        /// The last nine controls take slots 132 to 140. RemainSecond at 140 is the highest slot
        /// used, which is why GroupKeyLength reports 141.
        /// </summary>
        public ImageControl_AutoGen     Warning         { get { return this.Controls[ 132 ] as ImageControl_AutoGen;     } }
        public ImageControl_AutoGen     BarTop          { get { return this.Controls[ 133 ] as ImageControl_AutoGen;     } }
        public ButtonControl_AutoGen    Pause           { get { return this.Controls[ 134 ] as ButtonControl_AutoGen;    } }
        public TextControl_AutoGen      NextRank        { get { return this.Controls[ 135 ] as TextControl_AutoGen;      } }
        public TextControl_AutoGen      NextScore       { get { return this.Controls[ 136 ] as TextControl_AutoGen;      } }
        public TextControl_AutoGen      Score           { get { return this.Controls[ 137 ] as TextControl_AutoGen;      } }
        public ImageControl_AutoGen     BarBottom       { get { return this.Controls[ 138 ] as ImageControl_AutoGen;     } }
        /// <summary>
        /// The only slider in the group. Like every other getter, it yields null if slot 139 holds
        /// some other control type.
        /// </summary>
        public SliderControl_AutoGen    TimeBar         { get { return this.Controls[ 139 ] as SliderControl_AutoGen;    } }
        public TextControl_AutoGen      RemainSecond    { get { return this.Controls[ 140 ] as TextControl_AutoGen;      } }

        /// <summary>
        /// Gives named access to sprites in the owning group's LocalSpriteAtlas. It reads through
        /// the group reference on each call and caches no sprites itself.
        /// </summary>
        public class InnerLocalSprite
        {
            /// <summary>
            /// The values 0 to 16 match positions in s_SpriteStartIndices. The properties below use
            /// literal positions rather than these members, so the enum and the table must be kept
            /// in step by hand.
            /// </summary>
            public enum Info
            {
                Background = 0,
                BarBottom = 1,
                BarTop = 2,
                Bg = 3,
                Box = 4,
                BoxTop = 5,
                Empty = 6,
                Frame = 7,
                IconItem = 8,
                Nazar1 = 9,
                Nazar2 = 10,
                Nazar3 = 11,
                Stop = 12,
                TimeBar = 13,
                TimeBar2 = 14,
                TrapNazar = 15,
                Warning = 16,
            }
            /// <summary>
            /// The group whose LocalSpriteAtlas every property reads. It is set once by the
            /// constructor.
            /// </summary>
            IUIGroup<GroupKeys>     _group;
            public InnerLocalSprite( IUIGroup<GroupKeys> group ) { _group = group; }

            /// <summary>
            /// Maps each Info position to a first slot in the atlas. Single sprites use one slot
            /// each. IconItem starts at 7, and the next start, Nazar1 at 35, leaves 28 slots for
            /// the item icons.
            /// </summary>
            public static readonly int[]            s_SpriteStartIndices   = new[]{
                0,          //  0: Background  
                1,          //  1: BarBottom   
                2,          //  2: BarTop      
                3,          //  3: Bg          
                4,          //  4: Box         
                5,          //  5: BoxTop      
                6,          //  6: Empty       
                7,          //  7: Frame       
                7,          //  8: IconItem    
                35,          //  9: Nazar1      
                36,          //  10: Nazar2      
                37,          //  11: Nazar3      
                38,          //  12: Stop        
                39,          //  13: TimeBar     
                40,          //  14: TimeBar2    
                41,          //  15: TrapNazar   
                42,          //  16: Warning     
                         };
            /// <summary>
            /// Each property indexes twice: position to start index, then start index to atlas
            /// sprite. For example, Background goes from position 0 to start 0 and returns
            /// atlas[0].
            /// </summary>
            public UnityEngine.Sprite Background    { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  0 ]     ]; } }
            public UnityEngine.Sprite BarBottom     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  1 ]     ]; } }
            public UnityEngine.Sprite BarTop        { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  2 ]     ]; } }
            public UnityEngine.Sprite Bg            { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  3 ]     ]; } }
            public UnityEngine.Sprite Box           { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  4 ]     ]; } }
            public UnityEngine.Sprite BoxTop        { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  5 ]     ]; } }
            public UnityEngine.Sprite Empty         { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  6 ]     ]; } }
            public UnityEngine.Sprite Frame         { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  7 ]     ]; } }
            /// <summary>
            /// Adds the enum's numeric value to the IconItem start. An item whose value is 5 gives
            /// 7 + 5, so the result is atlas[12]. Values above 27 run past the 28-slot range into
            /// the Nazar sprites and beyond.
            /// </summary>
            public UnityEngine.Sprite GetIconItem( TORTEVIO.R.K.Item idx ) { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  8 ] + (int)idx     ]; }
            /// <summary>
            /// Position 9 resolves to start 35, the first slot after the icon range. Nazar2 and
            /// Nazar3 follow at 36 and 37.
            /// </summary>
            public UnityEngine.Sprite Nazar1        { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  9 ]     ]; } }
            public UnityEngine.Sprite Nazar2        { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  10 ]     ]; } }
            public UnityEngine.Sprite Nazar3        { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  11 ]     ]; } }
            public UnityEngine.Sprite Stop          { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  12 ]     ]; } }
            public UnityEngine.Sprite TimeBar       { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  13 ]     ]; } }
            public UnityEngine.Sprite TimeBar2      { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  14 ]     ]; } }
            public UnityEngine.Sprite TrapNazar     { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  15 ]     ]; } }
            public UnityEngine.Sprite Warning       { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[  16 ]     ]; } }
        }

        /// <summary>
        /// Created lazily on first read with this group as its owner. Later reads return the same
        /// instance.
        /// </summary>
        public InnerLocalSprite LocalSprite { get { if ( _localSprite == null ) { _localSprite = new InnerLocalSprite(this); } return _localSprite; } }

        /// <summary>
        /// On a read with no cached value, the getter casts the singleton to UIVVMgr and caches the
        /// result. If the cast fails, it stays null and the lookup repeats on the next read. The
        /// setter lets callers inject a manager or clear the cache.
        /// </summary>
        public UIVVMgr      UIVVMgr     { get { return _uIVVMgr == null ? _uIVVMgr = IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr : _uIVVMgr ; } set { _uIVVMgr = value; } }

        #region [UIGroupExternCall] GameStart
        /// <summary>
        /// Binds the attributed method named GameStart to this instance and registers it under the
        /// group name and key GameStart.
        /// </summary>
        void RegisteExternCallGameStart( List<TORTEVIO.Reflection.GetMethodAttrebute> methods )
        {
            // If no collected method is named GameStart, Find returns null and reading MethodInfo
            // throws. If the method is not parameterless and void, CreateDelegate throws because
            // the target type is System.Action.
            UIVVMgr.RegisteGroupExternFunction(    "GemStoneMine", "GameStart", System.Delegate.CreateDelegate( typeof(System.Action), this, methods.Find( v => v.MethodInfo.Name == "GameStart" ).MethodInfo ) as System.Action );
        }
        #endregion
        #region [UIGroupExternCall] SendResult
        void RegisteExternCallSendResult( List<TORTEVIO.Reflection.GetMethodAttrebute> methods )
        {
            // Same steps as GameStart but under the key SendResult, with the same failure rules
            // when the method is absent or has a different signature.
            UIVVMgr.RegisteGroupExternFunction(    "GemStoneMine", "SendResult", System.Delegate.CreateDelegate( typeof(System.Action), this, methods.Find( v => v.MethodInfo.Name == "SendResult" ).MethodInfo ) as System.Action );
        }
        #endregion

        /// <summary>
        /// Collects methods from the runtime type, not from this abstract class, so attributed
        /// methods declared in the subclass are found.
        /// </summary>
        public void RegisteExternCall()
        {
            System.Type t = this.GetType();
            
            // The binding flags cover public and non-public, instance and static, and inherited
            // members, so the name lookups below can match any of them.
            List<TORTEVIO.Reflection.GetMethodAttrebute> methods = TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen>( t , BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy );
            // 只取有標註的 Extern function 並加入註冊動作。
            
            RegisteExternCallGameStart( methods );
            // Runs after GameStart. If the GameStart registration throws, SendResult is never
            // registered.
            RegisteExternCallSendResult( methods );
        }

        /// <summary>
        /// Removes every extern function registered under the group name in one call, rather than
        /// removing each key in turn.
        /// </summary>
        public void UnRegisteExternCall()
        {
            // Clearing the cache makes the next line's read fetch the current singleton again,
            // instead of using the manager stored earlier.
            UIVVMgr = null;
            // Only the group name is passed, so both GameStart and SendResult are removed
            // together.
            UIVVMgr.UnRegisteGroupExternFunction(    "GemStoneMine" );

        }

        /// <summary>
        /// Overrides the base type's post-initialization hook to add extern registration.
        /// </summary>
        protected override void VVUI_AfterAllControlInitForAutoGen()
        {
            // Registration comes first, so by the time the subclass hook runs, both extern
            // functions are already in place with the manager.
            RegisteExternCall();
            // Any exception from registration stops execution before this call, so the subclass
            // hook is skipped.
            VVUI_AfterAllControlInit();
        }
        /// <summary>
        /// Each concrete group implements this hook for its own setup after all controls exist.
        /// </summary>
        protected abstract void VVUI_AfterAllControlInit();

        /// <summary>
        /// Forwards the display state unchanged to VVUI_OnDisplay, adding nothing of its own.
        /// </summary>
        protected override void VVUI_OnDisplayForAutoGen( OnDisplay onDisplay )
        {
            VVUI_OnDisplay( onDisplay );
        }

        /// <summary>
        /// Reports this group's kind to the base type.
        /// </summary>
        public override int GroupKind()
        {
            // A literal constant; nothing here derives or checks it.
            return 446165246;
        }
        
        /// <summary>
        /// Reports this group's position among all groups to the base type.
        /// </summary>
        public override int GroupIndex()
        {
            // Converts the GemStoneMine group enum to its index through Enum.Group.EnumToIndex,
            // instead of returning a literal like GroupKind does.
            return Enum.Group.EnumToIndex( TORTEVIO.UI.K.Group.GemStoneMine );
        }

        /// <summary>
        /// Reports how many control slots the group uses, counting the unexposed slot 0.
        /// </summary>
        public override int GroupKeyLength()
        {
            // The highest slot read above is 140, and 140 + 1 gives 141. Adding controls past slot
            // 140 would require raising this value.
            return 141;
        }
      
    }
}
