/*
 * Exposes the ranking page's controls and local sprites as typed views over the group's Controls
 * and LocalSpriteAtlas arrays, and wires the page into the UI manager. After all controls are
 * initialised, VVUI_AfterAllControlInitForAutoGen registers the SetRankingUI extern function
 * through reflection, resets the online ranking scroll to its default item count and then calls
 * the subclass hook. Going invisible resets the scroll again. Button events from scroll rows are
 * rerouted to VVUI_OnScroll with the row's key, while other buttons fall through to the base
 * class, and CreateOnlineRankingScrollGrowItem builds one row and attaches its controls.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO;
using TORTEVIO.Game;
using TORTEVIO.R.K;
using TORTEVIO.Reflection;
using TORTEVIO.UI;
using TORTEVIO.UI.Group.RankingPage;
using TORTEVIO.UI.Group.ResultGame;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;
using TORTEVIO.VVAttribute.T;
using Enum = TORTEVIO.UI.Enum;


namespace TORTEVIO.UI.Group.RankingPage
{
    /// <summary>
    ///  このグループの Basic 処理
    /// </summary>
    public abstract partial class RankingPage_AutoGen : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// Every control accessor indexes Controls by its GroupKeys value and casts with as. A slot
        /// holding a different control type therefore yields null instead of throwing, and each
        /// key's numeric value must be the slot its control was stored in.
        /// </summary>
        public Controls.PanelControl_AutoGen Root { get { return (this.Controls[(int)GroupKeys.Root] as TORTEVIO.UI.Controls.PanelControl_AutoGen); } }
        public Controls.ImageControl_AutoGen BgPanel { get { return (this.Controls[(int)GroupKeys.BgPanel] as TORTEVIO.UI.Controls.ImageControl_AutoGen); } }
        public Controls.ImageControl_AutoGen Window { get { return (this.Controls[(int)GroupKeys.Window] as TORTEVIO.UI.Controls.ImageControl_AutoGen); } }
        public Controls.ImageControl_AutoGen TopBar { get { return (this.Controls[(int)GroupKeys.TopBar] as TORTEVIO.UI.Controls.ImageControl_AutoGen); } }
        public Controls.TextControl_AutoGen Title { get { return (this.Controls[(int)GroupKeys.Title] as TORTEVIO.UI.Controls.TextControl_AutoGen); } }
        /// <summary>
        /// CloseButton and the other button accessors use ButtonControl_AutoGen from the global
        /// namespace, not the TORTEVIO.UI.Controls types used for panels, images and texts.
        /// </summary>
        public global::ButtonControl_AutoGen CloseButton { get { return (this.Controls[(int)GroupKeys.CloseButton] as global::ButtonControl_AutoGen); } }
        public Controls.ImageControl_AutoGen MenuPanel { get { return (this.Controls[(int)GroupKeys.MenuPanel] as TORTEVIO.UI.Controls.ImageControl_AutoGen); } }
        public Controls.TextControl_AutoGen RankingType { get { return (this.Controls[(int)GroupKeys.RankingType] as TORTEVIO.UI.Controls.TextControl_AutoGen); } }
        public Controls.ContentSize_AutoGen Content { get { return (this.Controls[(int)GroupKeys.Content] as TORTEVIO.UI.Controls.ContentSize_AutoGen); } }
        /// <summary>
        /// Banner1 to Banner6 are six separate button keys, each reached only through its own
        /// property. GetBanner below returns sprites, not these controls.
        /// </summary>
        public global::ButtonControl_AutoGen Banner1 { get { return (this.Controls[(int)GroupKeys.Banner1] as global::ButtonControl_AutoGen); } }
        public global::ButtonControl_AutoGen Banner2 { get { return (this.Controls[(int)GroupKeys.Banner2] as global::ButtonControl_AutoGen); } }
        public global::ButtonControl_AutoGen Banner3 { get { return (this.Controls[(int)GroupKeys.Banner3] as global::ButtonControl_AutoGen); } }
        public global::ButtonControl_AutoGen Banner4 { get { return (this.Controls[(int)GroupKeys.Banner4] as global::ButtonControl_AutoGen); } }
        public global::ButtonControl_AutoGen Banner5 { get { return (this.Controls[(int)GroupKeys.Banner5] as global::ButtonControl_AutoGen); } }
        public global::ButtonControl_AutoGen Banner6 { get { return (this.Controls[(int)GroupKeys.Banner6] as global::ButtonControl_AutoGen); } }
        public Controls.TextControl_AutoGen RankingList { get { return (this.Controls[(int)GroupKeys.RankingList] as TORTEVIO.UI.Controls.TextControl_AutoGen); } }

        /// <summary>
        /// The online ranking list is read back as the scroll's Control type; its GrowItem rows are
        /// the ScrollItem type that the button overrides test for.
        /// </summary>
        public OnlineRankingScroll.Control OnlineRankingScroll { get { return (this.Controls[(int)GroupKeys.OnlineRankingScroll] as OnlineRankingScroll.Control); } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen OutofRank { get { return (this.Controls[(int)GroupKeys.OutofRank] as TORTEVIO.UI.Controls.TextControl_AutoGen); } }
        public TORTEVIO.UI.Controls.ImageControl_AutoGen LoadingRoot { get { return (this.Controls[(int)GroupKeys.LoadingRoot] as TORTEVIO.UI.Controls.ImageControl_AutoGen); } }
        public TORTEVIO.UI.Controls.ImageControl_AutoGen LoadingRotation { get { return (this.Controls[(int)GroupKeys.LoadingRotation] as TORTEVIO.UI.Controls.ImageControl_AutoGen); } }
        public global::ButtonControl_AutoGen Top100Button { get { return (this.Controls[(int)GroupKeys.Top100Button] as global::ButtonControl_AutoGen); } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen Top100Text { get { return (this.Controls[(int)GroupKeys.Top100Text] as TORTEVIO.UI.Controls.TextControl_AutoGen); } }
        public global::ButtonControl_AutoGen MyScoreButton { get { return (this.Controls[(int)GroupKeys.MyScoreButton] as global::ButtonControl_AutoGen); } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen MyScoreText { get { return (this.Controls[(int)GroupKeys.MyScoreText] as TORTEVIO.UI.Controls.TextControl_AutoGen); } }

        /// <summary>
        /// Backing field for LocalSprite; it stays null until the first read.
        /// </summary>
        private InnerLocalSprite _localSprite = null;
        /// <summary>
        /// Creates the sprite view on first read and returns the same instance afterwards. The view
        /// holds the group itself, so every lookup sees the group's current atlas.
        /// </summary>
        public InnerLocalSprite LocalSprite { get { if (_localSprite == null) { _localSprite = new InnerLocalSprite(this); } return _localSprite; } }
        /// <summary>
        /// Names sprites of the group's LocalSpriteAtlas. Each property reads the atlas at a
        /// position taken from s_SpriteStartIndices, so the class owns no sprites and adds no
        /// bounds checks of its own.
        /// </summary>
        public class InnerLocalSprite
        {
            private IUIGroup<GroupKeys> _group;
            /// <summary>
            /// Keeps only the group reference; the atlas is looked up on every property read, not
            /// captured here.
            /// </summary>
            public InnerLocalSprite(IUIGroup<GroupKeys> group)
            {
                _group = group;
            }
            /// <summary>
            /// Adds the MiniGame value to slot 0 of the table, which holds -1, so a value of n
            /// reads atlas entry n-1 (a value of 3 reads entry 2). The fixed sprites start at entry
            /// 5, so entries 0 to 4 are reachable only through this method, and a value of 0 would
            /// ask the atlas for index -1.
            /// </summary>
            public UnityEngine.Sprite GetBanner(TORTEVIO.R.K.MiniGame idx)
            {
                return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[0] + (int)idx];
            }
            /// <summary>
            /// Board reads slot 1, which holds 5, the first atlas entry after the banner range.
            /// Each later property reads the next slot, and every slot from 1 on holds its own
            /// number plus 4.
            /// </summary>
            public UnityEngine.Sprite Board { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[1]]; } }
            public UnityEngine.Sprite ButtonShadow { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[2]]; } }
            public UnityEngine.Sprite Empty { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[3]]; } }
            public UnityEngine.Sprite FlagARG { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[4]]; } }
            public UnityEngine.Sprite FlagAUS { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[5]]; } }
            public UnityEngine.Sprite FlagBEL { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[6]]; } }
            public UnityEngine.Sprite FlagBg { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[7]]; } }
            public UnityEngine.Sprite FlagBGD { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[8]]; } }
            public UnityEngine.Sprite FlagBGR { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[9]]; } }
            public UnityEngine.Sprite FlagBOL { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[10]]; } }
            public UnityEngine.Sprite FlagBRA { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[11]]; } }
            public UnityEngine.Sprite FlagCAN { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[12]]; } }
            public UnityEngine.Sprite FlagCHE { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[13]]; } }
            public UnityEngine.Sprite FlagCHN { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[14]]; } }
            public UnityEngine.Sprite FlagCIV { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[15]]; } }
            public UnityEngine.Sprite FlagCOL { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[16]]; } }
            public UnityEngine.Sprite FlagCUB { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[17]]; } }
            public UnityEngine.Sprite FlagCZE { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[18]]; } }
            public UnityEngine.Sprite FlagDEU { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[19]]; } }
            public UnityEngine.Sprite FlagDNK { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[20]]; } }
            public UnityEngine.Sprite FlagEGY { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[21]]; } }
            public UnityEngine.Sprite FlagESP { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[22]]; } }
            public UnityEngine.Sprite FlagFIN { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[23]]; } }
            public UnityEngine.Sprite FlagFRA { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[24]]; } }
            public UnityEngine.Sprite FlagGBR { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[25]]; } }
            public UnityEngine.Sprite FlagGlobal { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[26]]; } }
            public UnityEngine.Sprite FlagGlobal2 { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[27]]; } }
            public UnityEngine.Sprite FlagGRC { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[28]]; } }
            public UnityEngine.Sprite FlagHKG { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[29]]; } }
            public UnityEngine.Sprite FlagHUN { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[30]]; } }
            public UnityEngine.Sprite FlagIDN { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[31]]; } }
            public UnityEngine.Sprite FlagIND { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[32]]; } }
            public UnityEngine.Sprite FlagIRL { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[33]]; } }
            public UnityEngine.Sprite FlagISL { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[34]]; } }
            public UnityEngine.Sprite FlagISR { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[35]]; } }
            public UnityEngine.Sprite FlagITA { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[36]]; } }
            public UnityEngine.Sprite FlagJPN { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[37]]; } }
            public UnityEngine.Sprite FlagKOR { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[38]]; } }
            public UnityEngine.Sprite FlagLUX { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[39]]; } }
            public UnityEngine.Sprite FlagMEX { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[40]]; } }
            public UnityEngine.Sprite FlagMMR { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[41]]; } }
            public UnityEngine.Sprite FlagMUS { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[42]]; } }
            public UnityEngine.Sprite FlagMYS { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[43]]; } }
            public UnityEngine.Sprite FlagNGA { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[44]]; } }
            public UnityEngine.Sprite FlagNLD { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[45]]; } }
            public UnityEngine.Sprite FlagNOR { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[46]]; } }
            public UnityEngine.Sprite FlagNPL { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[47]]; } }
            public UnityEngine.Sprite FlagNZL { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[48]]; } }
            public UnityEngine.Sprite FlagPER { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[49]]; } }
            public UnityEngine.Sprite FlagPHL { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[50]]; } }
            public UnityEngine.Sprite FlagPOL { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[51]]; } }
            public UnityEngine.Sprite FlagPRT { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[52]]; } }
            public UnityEngine.Sprite FlagROU { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[53]]; } }
            public UnityEngine.Sprite FlagRUS { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[54]]; } }
            public UnityEngine.Sprite FlagSAU { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[55]]; } }
            public UnityEngine.Sprite FlagSGP { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[56]]; } }
            public UnityEngine.Sprite FlagSWE { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[57]]; } }
            public UnityEngine.Sprite FlagTHA { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[58]]; } }
            public UnityEngine.Sprite FlagTUR { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[59]]; } }
            public UnityEngine.Sprite FlagTWN { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[60]]; } }
            public UnityEngine.Sprite FlagUKR { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[61]]; } }
            public UnityEngine.Sprite FlagUSA { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[62]]; } }
            public UnityEngine.Sprite FlagVEN { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[63]]; } }
            public UnityEngine.Sprite FlagVNM { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[64]]; } }
            public UnityEngine.Sprite FlagZAF { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[65]]; } }
            public UnityEngine.Sprite GameExit { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[66]]; } }
            public UnityEngine.Sprite Loading1 { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[67]]; } }
            public UnityEngine.Sprite Loading2 { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[68]]; } }
            public UnityEngine.Sprite MainGamebuttonRanking { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[69]]; } }
            public UnityEngine.Sprite MyScore { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[70]]; } }
            public UnityEngine.Sprite RankingButton { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[71]]; } }
            public UnityEngine.Sprite RankingPanner { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[72]]; } }
            public UnityEngine.Sprite TopBar { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[73]]; } }
            /// <summary>
            /// WorldRanking reads slot 74, which holds 78, so the atlas needs at least 79 entries
            /// for every property to resolve.
            /// </summary>
            public UnityEngine.Sprite WorldRanking { get { return _group.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[74]]; } }

            /// <summary>
            /// Lists the sprite names in table order. Each member's numeric value is the
            /// s_SpriteStartIndices slot its namesake property reads: for example, Board is 1 and
            /// reaches atlas entry 5, while Banner is 0, the base slot that GetBanner offsets from.
            /// </summary>
            public enum Info
            {
                Banner,
                Board,
                ButtonShadow,
                Empty,
                FlagARG,
                FlagAUS,
                FlagBEL,
                FlagBg,
                FlagBGD,
                FlagBGR,
                FlagBOL,
                FlagBRA,
                FlagCAN,
                FlagCHE,
                FlagCHN,
                FlagCIV,
                FlagCOL,
                FlagCUB,
                FlagCZE,
                FlagDEU,
                FlagDNK,
                FlagEGY,
                FlagESP,
                FlagFIN,
                FlagFRA,
                FlagGBR,
                FlagGlobal,
                FlagGlobal2,
                FlagGRC,
                FlagHKG,
                FlagHUN,
                FlagIDN,
                FlagIND,
                FlagIRL,
                FlagISL,
                FlagISR,
                FlagITA,
                FlagJPN,
                FlagKOR,
                FlagLUX,
                FlagMEX,
                FlagMMR,
                FlagMUS,
                FlagMYS,
                FlagNGA,
                FlagNLD,
                FlagNOR,
                FlagNPL,
                FlagNZL,
                FlagPER,
                FlagPHL,
                FlagPOL,
                FlagPRT,
                FlagROU,
                FlagRUS,
                FlagSAU,
                FlagSGP,
                FlagSWE,
                FlagTHA,
                FlagTUR,
                FlagTWN,
                FlagUKR,
                FlagUSA,
                FlagVEN,
                FlagVNM,
                FlagZAF,
                GameExit,
                Loading1,
                Loading2,
                MainGamebuttonRanking,
                MyScore,
                RankingButton,
                RankingPanner,
                TopBar,
                WorldRanking
            }
            /// <summary>
            /// Builds the 75-slot table once, when the type is initialised. Slot 0 is the banner
            /// base and slots 1 to 74 hold consecutive atlas positions 5 to 78. Changing the atlas
            /// layout means changing this table, the Info enum and the properties together.
            /// </summary>
            public static readonly int[] s_SpriteStartIndices = (new System.Func<int[]>(() =>
            {
                // The size equals the number of Info members, 75; a shorter array would make the
                // last properties throw IndexOutOfRangeException.
                int[] ret = new int[75];
                // Base for GetBanner: the MiniGame value added to it lands one below its own
                // number in the atlas.
                ret[0] = -1;
                ret[1] = 5;
                ret[2] = 6;
                ret[3] = 7;
                ret[4] = 8;
                ret[5] = 9;
                ret[6] = 10;
                ret[7] = 11;
                ret[8] = 12;
                ret[9] = 13;
                ret[10] = 14;
                ret[11] = 15;
                ret[12] = 16;
                ret[13] = 17;
                ret[14] = 18;
                ret[15] = 19;
                ret[16] = 20;
                ret[17] = 21;
                ret[18] = 22;
                ret[19] = 23;
                ret[20] = 24;
                ret[21] = 25;
                ret[22] = 26;
                ret[23] = 27;
                ret[24] = 28;
                ret[25] = 29;
                ret[26] = 30;
                ret[27] = 31;
                ret[28] = 32;
                ret[29] = 33;
                ret[30] = 34;
                ret[31] = 35;
                ret[32] = 36;
                ret[33] = 37;
                ret[34] = 38;
                ret[35] = 39;
                ret[36] = 40;
                ret[37] = 41;
                ret[38] = 42;
                ret[39] = 43;
                ret[40] = 44;
                ret[41] = 45;
                ret[42] = 46;
                ret[43] = 47;
                ret[44] = 48;
                ret[45] = 49;
                ret[46] = 50;
                ret[47] = 51;
                ret[48] = 52;
                ret[49] = 53;
                ret[50] = 54;
                ret[51] = 55;
                ret[52] = 56;
                ret[53] = 57;
                ret[54] = 58;
                ret[55] = 59;
                ret[56] = 60;
                ret[57] = 61;
                ret[58] = 62;
                ret[59] = 63;
                ret[60] = 64;
                ret[61] = 65;
                ret[62] = 66;
                ret[63] = 67;
                ret[64] = 68;
                ret[65] = 69;
                ret[66] = 70;
                ret[67] = 71;
                ret[68] = 72;
                ret[69] = 73;
                ret[70] = 74;
                ret[71] = 75;
                ret[72] = 76;
                ret[73] = 77;
                ret[74] = 78;
                return ret;
            }))();
        }

        /// <summary>
        /// Cached manager; while it is null, the next UIVVMgr read looks it up again.
        /// </summary>
        private UIVVMgr _uIVVMgr;
        public UIVVMgr UIVVMgr
        {
            get
            {
                // Fetches the singleton and casts it with as. If the instance is missing or is not
                // a UIVVMgr, the field stays null and the lookup repeats on the next read.
                if (_uIVVMgr == null) { _uIVVMgr = IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr; }
                return _uIVVMgr;
            }
            // Setting null drops the cache, so the following get re-resolves the singleton;
            // UnRegisteExternCall depends on this.
            set { _uIVVMgr = value; }
        }
    }
    /// <summary>
    ///  ExternCallInit 処理
    /// </summary>
    public abstract partial class RankingPage_AutoGen : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// Finds the attributed method named SetRankingUI, binds it to this instance as a
        /// parameterless Action and registers it under the group name RankingPage. If the list has
        /// no such method, Find returns null and reading MethodInfo throws NullReferenceException.
        /// If the method is not void with no parameters, CreateDelegate throws ArgumentException.
        /// </summary>
        private void RegisteExternCallSetRankingUI(List<GetMethodAttrebute> methods)
        {
            UIVVMgr.RegisteGroupExternFunction("RankingPage", "SetRankingUI", (System.Action)System.Delegate.CreateDelegate(typeof(System.Action), this, methods.Find(v => v.MethodInfo.Name == "SetRankingUI").MethodInfo));
        }
        /// <summary>
        /// Collects methods marked UIGroupExternCallAutoGen from the runtime type, so members
        /// declared in the concrete subclass are included, then registers SetRankingUI from that
        /// list. It runs from VVUI_AfterAllControlInitForAutoGen, before the subclass init hook.
        /// </summary>
        public void RegisteExternCall()
        {
            System.Type myType = this.GetType();

            // extern call setting のスクリプト
            List<GetMethodAttrebute> externCallUI = TORTEVIO.Reflection.F.GetMethodAttrebute<UIGroupExternCallAutoGen>(
                myType,
                BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy
                );

            RegisteExternCallSetRankingUI(externCallUI);
        }
        /// <summary>
        /// Clears the cached manager first, so the unregistration goes to whatever the singleton
        /// lookup returns now rather than the instance cached earlier.
        /// </summary>
        public void UnRegisteExternCall()
        {
            this.UIVVMgr = null;
            this.UIVVMgr.UnRegisteGroupExternFunction("RankingPage");
        }
    }
    /// <summary>
    ///  このグループの OnButtonEvent イベント処理
    /// </summary>
    public abstract partial class RankingPage_AutoGen : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// A button inside an online ranking row goes to VVUI_OnScroll with the click event, the
        /// row and the button's MyIndexAtKeys cast to the row's key enum. Every other button keeps
        /// the base class behaviour.
        /// </summary>
        protected override void OnButtonClick_Inner(TORTEVIO.UI.Controls.SIButtonControl btn)
        {
            if (btn.ScrollItem is OnlineRankingScroll.GrowItem)
            {
                VVUI_OnScroll((OnlineRankingScroll.GrowItemKeys)btn.MyIndexAtKeys, TORTEVIO.UI.K.OnControl.ClickButton, btn.ScrollItem as OnlineRankingScroll.GrowItem);
            }
            else { base.OnButtonClick_Inner(btn); }
        }
        /// <summary>
        /// Same routing as the click handler, for the press event.
        /// </summary>
        protected override void OnButtonPressInner_Inner(TORTEVIO.UI.Controls.SIButtonControl btn)
        {
            if (btn.ScrollItem is OnlineRankingScroll.GrowItem)
            {
                VVUI_OnScroll((OnlineRankingScroll.GrowItemKeys)btn.MyIndexAtKeys, TORTEVIO.UI.K.OnControl.PressBttton, btn.ScrollItem as OnlineRankingScroll.GrowItem);
            }
            else { base.OnButtonPressInner_Inner(btn); }
        }
        /// <summary>
        /// Same routing as the click handler, for the exit event.
        /// </summary>
        protected override void OnButtonExitInner_Inner(TORTEVIO.UI.Controls.SIButtonControl btn)
        {
            if (btn.ScrollItem is OnlineRankingScroll.GrowItem)
            {
                VVUI_OnScroll((OnlineRankingScroll.GrowItemKeys)btn.MyIndexAtKeys, TORTEVIO.UI.K.OnControl.ExitButton, btn.ScrollItem as OnlineRankingScroll.GrowItem);
            }
            else { base.OnButtonExitInner_Inner(btn); }
        }
        /// <summary>
        /// Implemented by the concrete page to react to row button events; kind identifies which
        /// control of the row fired.
        /// </summary>
        protected abstract void VVUI_OnScroll(OnlineRankingScroll.GrowItemKeys kind, TORTEVIO.UI.K.OnControl onControl, OnlineRankingScroll.GrowItem scrollItem);
    }
    /// <summary>
    ///  このグループの OnUpdateGrowScrollItem イベント処理
    /// </summary>
    public abstract partial class RankingPage_AutoGen : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// The concrete page must fill scrollGrowItem from the data at listIndex; isShowAtScreen is
        /// passed through for its use.
        /// </summary>
        public abstract void OnUpdateOnlineRankingScroll(OnlineRankingScroll.GrowItem scrollGrowItem, int listIndex, bool isShowAtScreen);
    }
    /// <summary>
    ///  このグループの AutoGenAPI 処理
    /// </summary>
    public abstract partial class RankingPage_AutoGen : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// The order matters: extern calls are registered and the scroll is reset to its default
        /// item count before the subclass hook runs, so VVUI_AfterAllControlInit can rely on both.
        /// </summary>
        protected override void VVUI_AfterAllControlInitForAutoGen()
        {
            this.RegisteExternCall();

            this.OnlineRankingScroll.MakeGrowItemsLengthDefault();
            VVUI_AfterAllControlInit();
        }
        /// <summary>
        /// When the page becomes invisible, the scroll is reset to its default item count before
        /// the subclass sees the event, so the next display starts from that count. Other display
        /// states pass straight through.
        /// </summary>
        protected override void VVUI_OnDisplayForAutoGen(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            if (onDisplay == OnDisplay.Invisible)
            {
                this.OnlineRankingScroll.MakeGrowItemsLengthDefault();
            }

            VVUI_OnDisplay(onDisplay);
        }
        protected abstract void VVUI_AfterAllControlInit();
        public override int GroupKind() { return 2092315204; }
        /// <summary>
        /// Uses the same expression that CallToMgr writes into its call headers to identify this
        /// group.
        /// </summary>
        public override int GroupIndex() { return Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.RankingPage); }
        /// <summary>
        /// The number of control keys, GroupKeys.End, which is also the size CallToMgr's attribute
        /// declares.
        /// </summary>
        public override int GroupKeyLength() { return (int)GroupKeys.End; }
    }
    /// <summary>
    ///  GowScrollItem の作成処理
    /// </summary>
    public abstract partial class RankingPage_AutoGen : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// Creates one row, initialises it, then attaches every control from index 1 onward to the
        /// row with SetScrollItem, leaving element 0 unattached. The button overrides above reroute
        /// a button only when its ScrollItem is a GrowItem, so a control not attached here reaches
        /// the base handlers instead.
        /// </summary>
        public void CreateOnlineRankingScrollGrowItem()
        {
            var growItem = this.OnlineRankingScroll.CreateItem<OnlineRankingScroll.GrowItem>();
            growItem.InnerInit();

            for (int i = 1; i < growItem.Controls.Length; ++i)
            {
                Controls.IControl control = growItem.Controls[i];
                control.SetScrollItem(growItem);
            }
        }
    }
}
