/*
 * Gives a UI group typed access to 142 controls by fixed slot in the inherited Controls
 * collection, names its sprites by position in the group's local sprite atlas, and binds three
 * parameterless methods of the concrete subclass into the UI manager as externally callable
 * functions. Once all controls are initialised, the base calls VVUI_AfterAllControlInitForAutoGen.
 * That method registers those functions first and only then calls the subclass hook, so the
 * subclass can count on them being in place. The manager reference and the sprite helper are each
 * created on first access and cached in private fields. Slot numbers, the sprite index table and
 * GroupKeyLength must match the group's layout: a shifted slot returns a different control, or
 * null when the types differ, and raises no error.
 */
using System;
using System.Collections.Generic;
using TORTEVIO.R;
using TORTEVIO.R.K;
using TORTEVIO.Reflection;
using TORTEVIO.UI;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;
using TORTEVIO.VVAttribute.T;
using UnityEngine;

namespace TORTEVIO.UI.Group.GemStoneCatch
{
    /// <summary>
    /// Abstract base for the group's logic class. Because it overrides members of
    /// IUIGroup&lt;GroupKeys&gt;, that type is a base class here. A subclass must implement
    /// VVUI_AfterAllControlInit and provide parameterless void methods named GameStart,
    /// LeaveGameFromPauseWindow and SendResult, marked with UIGroupExternCallAutoGen, for
    /// registration to bind them.
    /// </summary>
    public abstract class GemStoneCatch_AutoGen : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// No property here reads Controls slot 0; named controls start at slot 1 with the root
        /// panel. Every accessor casts with as, so a control of another type at its slot yields
        /// null instead of throwing.
        /// </summary>
        public PanelControl_AutoGen  Root
        {
            get { return Controls[1] as PanelControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Table
        {
            get { return Controls[2] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  BgPanel
        {
            get { return Controls[3] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  GameView
        {
            get { return Controls[4] as ImageControl_AutoGen ; }
        }
        /// <summary>
        /// RunIlenoar (slot 5) and the HideIlenoar button (slot 6) sit between the three background
        /// images (slots 2 to 4) and the Show row.
        /// </summary>
        public ImageControl_AutoGen  RunIlenoar
        {
            get { return Controls[5] as ImageControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  HideIlenoar
        {
            get { return Controls[6] as ButtonControl_AutoGen ; }
        }
        /// <summary>
        /// Show01 to Show07 fill slots 7 to 13 in order, so ShowNN reads slot 6 + NN; for example
        /// Show07 reads 6 + 7 = 13.
        /// </summary>
        public ImageControl_AutoGen  Show01
        {
            get { return Controls[7] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Show02
        {
            get { return Controls[8] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Show03
        {
            get { return Controls[9] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Show04
        {
            get { return Controls[10] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Show05
        {
            get { return Controls[11] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Show06
        {
            get { return Controls[12] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Show07
        {
            get { return Controls[13] as ImageControl_AutoGen ; }
        }
        /// <summary>
        /// Box01 to Box28 are buttons in slots 14 to 41, so BoxNN reads slot 13 + NN; Box10 reads
        /// 23 and Box28 reads 41.
        /// </summary>
        public ButtonControl_AutoGen  Box01
        {
            get { return Controls[14] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box02
        {
            get { return Controls[15] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box03
        {
            get { return Controls[16] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box04
        {
            get { return Controls[17] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box05
        {
            get { return Controls[18] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box06
        {
            get { return Controls[19] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box07
        {
            get { return Controls[20] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box08
        {
            get { return Controls[21] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box09
        {
            get { return Controls[22] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box10
        {
            get { return Controls[23] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box11
        {
            get { return Controls[24] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box12
        {
            get { return Controls[25] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box13
        {
            get { return Controls[26] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box14
        {
            get { return Controls[27] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box15
        {
            get { return Controls[28] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box16
        {
            get { return Controls[29] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box17
        {
            get { return Controls[30] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box18
        {
            get { return Controls[31] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box19
        {
            get { return Controls[32] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box20
        {
            get { return Controls[33] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box21
        {
            get { return Controls[34] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box22
        {
            get { return Controls[35] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box23
        {
            get { return Controls[36] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box24
        {
            get { return Controls[37] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box25
        {
            get { return Controls[38] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box26
        {
            get { return Controls[39] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box27
        {
            get { return Controls[40] as ButtonControl_AutoGen ; }
        }
        public ButtonControl_AutoGen  Box28
        {
            get { return Controls[41] as ButtonControl_AutoGen ; }
        }
        /// <summary>
        /// Item01 to Item28 take slots 42 to 69, so ItemNN reads slot 41 + NN (Item28 reads 69).
        /// There are as many of them as Box buttons.
        /// </summary>
        public ImageControl_AutoGen  Item01
        {
            get { return Controls[42] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item02
        {
            get { return Controls[43] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item03
        {
            get { return Controls[44] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item04
        {
            get { return Controls[45] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item05
        {
            get { return Controls[46] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item06
        {
            get { return Controls[47] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item07
        {
            get { return Controls[48] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item08
        {
            get { return Controls[49] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item09
        {
            get { return Controls[50] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item10
        {
            get { return Controls[51] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item11
        {
            get { return Controls[52] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item12
        {
            get { return Controls[53] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item13
        {
            get { return Controls[54] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item14
        {
            get { return Controls[55] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item15
        {
            get { return Controls[56] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item16
        {
            get { return Controls[57] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item17
        {
            get { return Controls[58] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item18
        {
            get { return Controls[59] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item19
        {
            get { return Controls[60] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item20
        {
            get { return Controls[61] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item21
        {
            get { return Controls[62] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item22
        {
            get { return Controls[63] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item23
        {
            get { return Controls[64] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item24
        {
            get { return Controls[65] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item25
        {
            get { return Controls[66] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item26
        {
            get { return Controls[67] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item27
        {
            get { return Controls[68] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Item28
        {
            get { return Controls[69] as ImageControl_AutoGen ; }
        }
        /// <summary>
        /// Frame01 to Frame28 take slots 70 to 97, so FrameNN reads slot 69 + NN; Frame15 reads 84.
        /// </summary>
        public ImageControl_AutoGen  Frame01
        {
            get { return Controls[70] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame02
        {
            get { return Controls[71] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame03
        {
            get { return Controls[72] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame04
        {
            get { return Controls[73] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame05
        {
            get { return Controls[74] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame06
        {
            get { return Controls[75] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame07
        {
            get { return Controls[76] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame08
        {
            get { return Controls[77] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame09
        {
            get { return Controls[78] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame10
        {
            get { return Controls[79] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame11
        {
            get { return Controls[80] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame12
        {
            get { return Controls[81] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame13
        {
            get { return Controls[82] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame14
        {
            get { return Controls[83] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame15
        {
            get { return Controls[84] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame16
        {
            get { return Controls[85] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame17
        {
            get { return Controls[86] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame18
        {
            get { return Controls[87] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame19
        {
            get { return Controls[88] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame20
        {
            get { return Controls[89] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame21
        {
            get { return Controls[90] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame22
        {
            get { return Controls[91] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame23
        {
            get { return Controls[92] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame24
        {
            get { return Controls[93] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame25
        {
            get { return Controls[94] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame26
        {
            get { return Controls[95] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame27
        {
            get { return Controls[96] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Frame28
        {
            get { return Controls[97] as ImageControl_AutoGen ; }
        }
        /// <summary>
        /// Cover01 to Cover35 take slots 98 to 132, so CoverNN reads slot 97 + NN (Cover35 reads
        /// 132). This run has 35 entries, unlike the 28 of the Box, Item and Frame runs.
        /// </summary>
        public ImageControl_AutoGen  Cover01
        {
            get { return Controls[98] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover02
        {
            get { return Controls[99] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover03
        {
            get { return Controls[100] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover04
        {
            get { return Controls[101] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover05
        {
            get { return Controls[102] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover06
        {
            get { return Controls[103] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover07
        {
            get { return Controls[104] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover08
        {
            get { return Controls[105] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover09
        {
            get { return Controls[106] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover10
        {
            get { return Controls[107] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover11
        {
            get { return Controls[108] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover12
        {
            get { return Controls[109] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover13
        {
            get { return Controls[110] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover14
        {
            get { return Controls[111] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover15
        {
            get { return Controls[112] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover16
        {
            get { return Controls[113] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover17
        {
            get { return Controls[114] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover18
        {
            get { return Controls[115] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover19
        {
            get { return Controls[116] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover20
        {
            get { return Controls[117] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover21
        {
            get { return Controls[118] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover22
        {
            get { return Controls[119] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover23
        {
            get { return Controls[120] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover24
        {
            get { return Controls[121] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover25
        {
            get { return Controls[122] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover26
        {
            get { return Controls[123] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover27
        {
            get { return Controls[124] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover28
        {
            get { return Controls[125] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover29
        {
            get { return Controls[126] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover30
        {
            get { return Controls[127] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover31
        {
            get { return Controls[128] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover32
        {
            get { return Controls[129] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover33
        {
            get { return Controls[130] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover34
        {
            get { return Controls[131] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Cover35
        {
            get { return Controls[132] as ImageControl_AutoGen ; }
        }
        /// <summary>
        /// After the covers come single controls: the Combo text at 133, then the Warning image at
        /// 134 and BarTop at 135.
        /// </summary>
        public TextControl_AutoGen  Combo
        {
            get { return Controls[133] as TextControl_AutoGen ; }
        }
        public ImageControl_AutoGen  Warning
        {
            get { return Controls[134] as ImageControl_AutoGen ; }
        }
        public ImageControl_AutoGen  BarTop
        {
            get { return Controls[135] as ImageControl_AutoGen ; }
        }
        /// <summary>
        /// Pause is a button at slot 136, typed ButtonControl_AutoGen like the Box and HideIlenoar
        /// entries.
        /// </summary>
        public ButtonControl_AutoGen  Pause
        {
            get { return Controls[136] as ButtonControl_AutoGen ; }
        }
        /// <summary>
        /// NextRank, NextScore and Score are text controls in consecutive slots 137, 138 and 139.
        /// </summary>
        public TextControl_AutoGen  NextRank
        {
            get { return Controls[137] as TextControl_AutoGen ; }
        }
        public TextControl_AutoGen  NextScore
        {
            get { return Controls[138] as TextControl_AutoGen ; }
        }
        public TextControl_AutoGen  Score
        {
            get { return Controls[139] as TextControl_AutoGen ; }
        }
        public ImageControl_AutoGen  BarBottom
        {
            get { return Controls[140] as ImageControl_AutoGen ; }
        }
        /// <summary>
        /// TimeBar is the only SliderControl_AutoGen in the group, at slot 141, right after
        /// BarBottom at 140.
        /// </summary>
        public SliderControl_AutoGen  TimeBar
        {
            get { return Controls[141] as SliderControl_AutoGen ; }
        }
        /// <summary>
        /// RemainSecond is the highest slot, 142. GroupKeyLength's 143 counts slots 0 through 142,
        /// so adding a control here also means raising that count.
        /// </summary>
        public TextControl_AutoGen  RemainSecond
        {
            get { return Controls[142] as TextControl_AutoGen ; }
        }

        /// <summary>
        /// Protected and empty. The class is abstract, so instances come from a subclass, and
        /// control setup happens through the base-class hooks below rather than in the constructor.
        /// </summary>
        protected GemStoneCatch_AutoGen() 
        {
        }

        #region extern call

        /// <summary>
        /// Picks from the attributed methods the first one named GameStart, binds it to this
        /// instance as an Action, and registers it with the manager under group "GemStoneCatch" and
        /// key "GameStart". Delegate.CreateDelegate throws ArgumentException if that method's
        /// signature does not fit Action, meaning no parameters and a void return.
        /// </summary>
        private void RegisteExternCallGameStart(List<GetMethodAttrebute> methods)
        {
            UIVVMgr.RegisteGroupExternFunction("GemStoneCatch", "GameStart", (Action)System.Delegate.CreateDelegate(typeof(Action), this, methods.Find(v => v.MethodInfo.Name == "GameStart").MethodInfo));
        }
        /// <summary>
        /// Same binding for LeaveGameFromPauseWindow. The name searched for and the key handed to
        /// the manager are separate strings, so renaming the method means changing both together.
        /// </summary>
        private void RegisteExternCallLeaveGameFromPauseWindow(List<GetMethodAttrebute> methods)
        {
            UIVVMgr.RegisteGroupExternFunction("GemStoneCatch", "LeaveGameFromPauseWindow", (Action)System.Delegate.CreateDelegate(typeof(Action), this, methods.Find(v => v.MethodInfo.Name == "LeaveGameFromPauseWindow").MethodInfo));
        }
        /// <summary>
        /// Same binding for SendResult, the third and last function registered for this group.
        /// </summary>
        private void RegisteExternCallSendResult(List<GetMethodAttrebute> methods)
        {
            UIVVMgr.RegisteGroupExternFunction("GemStoneCatch", "SendResult", (Action)System.Delegate.CreateDelegate(typeof(Action), this, methods.Find(v => v.MethodInfo.Name == "SendResult").MethodInfo));
        }
        /// <summary>
        /// Collects the attributed methods once and passes the same list to each of the three
        /// registration helpers, so reflection runs one time per registration pass.
        /// </summary>
        public void RegisteExternCall()
        {
            // GetType returns the runtime subclass, not this abstract base, so methods declared on
            // the concrete class can be found.
            var t = GetType();
            // The flags cover instance and static, public and non-public members, and
            // FlattenHierarchy adds inherited static ones, so a private method on the subclass
            // still qualifies.
            var mi = F.GetMethodAttrebute<UIGroupExternCallAutoGen>(t, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy);

            // The three registrations do not depend on each other; each uses its own name to pick
            // its method from the shared list.
            RegisteExternCallGameStart(mi);
            RegisteExternCallLeaveGameFromPauseWindow(mi);
            RegisteExternCallSendResult(mi);
        }
        /// <summary>
        /// Removes this group's external functions from the manager. It is the counterpart of
        /// RegisteExternCall, which runs during control initialisation.
        /// </summary>
        public void UnRegisteExternCall()
        {
            // Setting the property to null clears the cached field, so the getter below fetches
            // IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance afresh. Removal therefore goes to the
            // current manager instance, not one cached earlier.
            UIVVMgr = null;
            // Only the group name is passed, with no function names, so removal is keyed by group
            // rather than by individual function.
            UIVVMgr.UnRegisteGroupExternFunction("GemStoneCatch");
        }

        #endregion

        /// <summary>
        /// Backing field for LocalSprite. It stays null until the first read.
        /// </summary>
        private InnerLocalSprite _localSprite = null;

        /// <summary>
        /// Builds the helper on first access and returns the same instance afterwards. The helper
        /// keeps only a reference to this group, so it always reads the group's current atlas.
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
        /// Maps sprite names to slots in the owning group's LocalSpriteAtlas. Each property
        /// computes a slot from s_SpriteStartIndices and reads the atlas at that moment, with no
        /// caching of its own.
        /// </summary>
        public class InnerLocalSprite
        {
            /// <summary>
            /// The group whose LocalSpriteAtlas every accessor reads. It is set once in the
            /// constructor and never reassigned.
            /// </summary>
            readonly IUIGroup<GroupKeys> _group;

            public InnerLocalSprite(IUIGroup<GroupKeys> group)
            {
                this._group = group;
            }

            // Sprite: Background
            public enum Info {Background = 0,BarBottom = 1,BarTop = 2,Bg = 3,Box = 4,BoxTop = 5,Empty = 6,Frame = 7,Frame2 = 8,GrayBox = 9,GrayGemsotn1 = 10,GrayGemsotn2 = 11,GrayGemsotn3 = 12,IconItem = 13,Ilenoar = 14,Ilenoar1 = 15,Ilenoar2 = 16,Ilenoar3 = 17,Ilenoar4 = 18,Stop = 19,TimeBar = 20,TimeBar2 = 21,TrapIllenoar = 22,Warning = 23, }
            /// <summary>
            /// Entry i holds the first atlas slot of the sprite whose Info value is i, and fixed
            /// sprites add 0 to it. For example, Info.Warning is 23, s_SpriteStartIndices[23] is
            /// 49, so Warning reads atlas slot 49. The table has 24 entries and must stay in Info
            /// order.
            /// </summary>
            public static readonly int[] s_SpriteStartIndices = new int[] { 0, 1, 2, 3, 4, 5, 6, 7,8,9,10,11,12,12,40,41, 42, 43, 44, 45, 46, 47, 48, 49 };

            /// <summary>
            /// Fixed sprites each read exactly one atlas slot. For example, Bg reads
            /// s_SpriteStartIndices[3] + 0, which is slot 3.
            /// </summary>
            public UnityEngine.Sprite Background
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[0] + 0]; }
            }
            public UnityEngine.Sprite BarBottom
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[1] + 0]; }
            }
            public UnityEngine.Sprite BarTop
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[2] + 0]; }
            }
            public UnityEngine.Sprite Bg
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[3] + 0]; }
            }
            public UnityEngine.Sprite Box
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[4] + 0]; }
            }
            public UnityEngine.Sprite BoxTop
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[5] + 0]; }
            }
            public UnityEngine.Sprite Empty
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[6] + 0]; }
            }
            public UnityEngine.Sprite Frame
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[7] + 0]; }
            }
            public UnityEngine.Sprite Frame2
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[8] + 0]; }
            }
            public UnityEngine.Sprite GrayBox
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[9] + 0]; }
            }
            public UnityEngine.Sprite GrayGemsotn1
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[10] + 0]; }
            }
            public UnityEngine.Sprite GrayGemsotn2
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[11] + 0]; }
            }
            public UnityEngine.Sprite GrayGemsotn3
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[12] + 0]; }
            }

            /// <summary>
            /// The only accessor with a variable offset: the atlas slot is s_SpriteStartIndices[13]
            /// (which is 12) plus the int value of idx, so an Item whose value is 5 reads slot 17.
            /// There is no range check, and the next block starts at slot 40, so values from 0 to
            /// 27 stay inside the icon run.
            /// </summary>
            public UnityEngine.Sprite GetIconItem(Item idx)
            {
                return _group.LocalSpriteAtlas[s_SpriteStartIndices[13] + (int)idx];
            }
            /// <summary>
            /// Ilenoar starts at atlas slot 40, after the icon-item run, and the entries that
            /// follow step by one up to slot 49.
            /// </summary>
            public UnityEngine.Sprite Ilenoar
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[14] + 0]; }
            }
            public UnityEngine.Sprite Ilenoar1
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[15] + 0]; }
            }
            public UnityEngine.Sprite Ilenoar2
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[16] + 0]; }
            }
            public UnityEngine.Sprite Ilenoar3
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[17] + 0]; }
            }
            public UnityEngine.Sprite Ilenoar4
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[18] + 0]; }
            }
            public UnityEngine.Sprite Stop
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[19] + 0]; }
            }
            public UnityEngine.Sprite TimeBar
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[20] + 0]; }
            }
            public UnityEngine.Sprite TimeBar2
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[21] + 0]; }
            }
            public UnityEngine.Sprite TrapIllenoar
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[22] + 0]; }
            }
            /// <summary>
            /// Warning is the last entry, index 23, and reads atlas slot 49.
            /// </summary>
            public UnityEngine.Sprite Warning
            {
                get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[23] + 0]; }
            }
        }
            

        /// <summary>
        /// Cached manager reference. It is filled by the getter below and can be cleared through
        /// the setter.
        /// </summary>
        private UIVVMgr _uIVVMgr = null;

        /// <summary>
        /// Lazily resolves the UI manager singleton and caches it. The register and unregister
        /// paths both go through this property.
        /// </summary>
        public UIVVMgr UIVVMgr
        {
            get
            {
                // The as cast yields null if the singleton is some other IUIVVMgr implementation.
                // In that case the field stays null and the lookup repeats on every read.
                if (_uIVVMgr == null)
                    _uIVVMgr = IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr;
                return _uIVVMgr;
            }
            // Lets callers replace or clear the cached manager. Assigning null forces a fresh
            // lookup on the next read, which UnRegisteExternCall relies on.
            set
            {
                _uIVVMgr = value;
            }
        }

        /// <summary>
        /// Runs once all controls are initialised, first registering this group's external
        /// functions and then calling the subclass hook.
        /// </summary>
        protected override void VVUI_AfterAllControlInitForAutoGen()
        {
            // Registration comes first so that by the time the subclass hook runs, the three named
            // functions are already registered with the manager.
            RegisteExternCall();
            VVUI_AfterAllControlInit();
        }

        /// <summary>
        /// Hook for subclass setup after controls exist. It is only reached through
        /// VVUI_AfterAllControlInitForAutoGen, after registration.
        /// </summary>
        protected abstract void VVUI_AfterAllControlInit();
        
        /// <summary>
        /// Forwards the display event unchanged to VVUI_OnDisplay and adds no handling of its own.
        /// </summary>
        protected override void VVUI_OnDisplayForAutoGen(OnDisplay onDisplay)
        {
VVUI_OnDisplay(onDisplay);
        }
        
        
        /// <summary>
        /// Returns a fixed literal instead of computing a value from the group name at run time.
        /// Any code that compares against this value has to change together with it.
        /// </summary>
        public override int GroupKind()
        {
            return -889423116; //"GemStoneCatch"
        }

        /// <summary>
        /// Works out the index from the enum member UI.K.Group.GemStoneCatch through
        /// Enum.Group.EnumToIndex on every call. Unlike the literal in GroupKind, it follows any
        /// reordering of that enum.
        /// </summary>
        public override int GroupIndex()
        {
            return Enum.Group.EnumToIndex(UI.K.Group.GemStoneCatch);
        }

        /// <summary>
        /// 143 is the number of Controls slots from 0 through 142, the highest slot any property
        /// here reads.
        /// </summary>
        public override int GroupKeyLength()
        {
            return 143; //"GemStoneCatch"
        }
    }
}
