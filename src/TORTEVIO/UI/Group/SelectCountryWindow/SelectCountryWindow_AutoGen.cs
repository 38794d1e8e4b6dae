/*
 * Gives the select-country window group typed access to its UI controls and its local sprite atlas
 * by fixed position. Each control property casts one slot of the inherited Controls collection,
 * slots 1 through 69. The nested InnerLocalSprite maps enum names through an identity table to
 * atlas positions. Concrete windows derive from the abstract class, supply
 * VVUI_AfterAllControlInit, and receive the after-init and on-display callbacks through the
 * AutoGen overrides. The group index reported here comes from the same expression CallToMgr writes
 * into its event headers.
 */
using UnityEngine;
using TORTEVIO.UnityShare;
using TORTEVIO.UI;
using TORTEVIO.UI.K;
using TORTEVIO.UI.Controls;

#pragma warning disable CS1591

namespace TORTEVIO.UI.Group.SelectCountryWindow
{
	/// <summary>
	/// Abstract, so a derived window class has to implement VVUI_AfterAllControlInit before the
	/// group can be created; GroupKeys is the key type passed to the IUIGroup base.
	/// </summary>
	public abstract class SelectCountryWindow_AutoGen : IUIGroup<GroupKeys>
	{

		/// <summary>
		/// Protected, so only derived window classes construct the group. No state is set here,
		/// because the sprite wrapper and the manager are fetched lazily on first use.
		/// </summary>
		protected SelectCountryWindow_AutoGen()
		{
		}
		/// <summary>
		/// Hook that each derived window must implement. It runs from
		/// VVUI_AfterAllControlInitForAutoGen, after RegisteExternCall.
		/// </summary>
		protected abstract void VVUI_AfterAllControlInit();

		/// <summary>
		/// Each control property reads a fixed slot of Controls and casts it with as. A slot
		/// holding a different control type therefore yields null rather than throwing. Slot 0 is
		/// never read by these properties.
		/// </summary>
		public PanelControl_AutoGen Root { get { return this.Controls[1] as PanelControl_AutoGen; } }
		public ImageControl_AutoGen BgPanel { get { return this.Controls[2] as ImageControl_AutoGen; } }
		/// <summary>
		/// FlagGroup sits at slot 3, ahead of the Window, TopBar, Title and FlagBoard slots (4 to
		/// 7), while the sixty flag toggles come after them.
		/// </summary>
		public ToggleGroupControl_AutoGen FlagGroup { get { return this.Controls[3] as ToggleGroupControl_AutoGen; } }
		public ImageControl_AutoGen Window { get { return this.Controls[4] as ImageControl_AutoGen; } }
		public ImageControl_AutoGen TopBar { get { return this.Controls[5] as ImageControl_AutoGen; } }
		public TextControl_AutoGen Title { get { return this.Controls[6] as TextControl_AutoGen; } }
		public ImageControl_AutoGen FlagBoard { get { return this.Controls[7] as ImageControl_AutoGen; } }
		/// <summary>
		/// Flag toggles are numbered from one and run consecutively: FlagN reads slot N + 7, so
		/// Flag1 is slot 8, Flag30 is slot 37 and Flag60 is slot 67. Renumbering a toggle means
		/// changing both its name and its slot to keep this offset.
		/// </summary>
		public ToggleControl_AutoGen Flag1 { get { return this.Controls[8] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag2 { get { return this.Controls[9] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag3 { get { return this.Controls[10] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag4 { get { return this.Controls[11] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag5 { get { return this.Controls[12] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag6 { get { return this.Controls[13] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag7 { get { return this.Controls[14] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag8 { get { return this.Controls[15] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag9 { get { return this.Controls[16] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag10 { get { return this.Controls[17] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag11 { get { return this.Controls[18] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag12 { get { return this.Controls[19] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag13 { get { return this.Controls[20] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag14 { get { return this.Controls[21] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag15 { get { return this.Controls[22] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag16 { get { return this.Controls[23] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag17 { get { return this.Controls[24] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag18 { get { return this.Controls[25] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag19 { get { return this.Controls[26] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag20 { get { return this.Controls[27] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag21 { get { return this.Controls[28] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag22 { get { return this.Controls[29] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag23 { get { return this.Controls[30] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag24 { get { return this.Controls[31] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag25 { get { return this.Controls[32] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag26 { get { return this.Controls[33] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag27 { get { return this.Controls[34] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag28 { get { return this.Controls[35] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag29 { get { return this.Controls[36] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag30 { get { return this.Controls[37] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag31 { get { return this.Controls[38] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag32 { get { return this.Controls[39] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag33 { get { return this.Controls[40] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag34 { get { return this.Controls[41] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag35 { get { return this.Controls[42] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag36 { get { return this.Controls[43] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag37 { get { return this.Controls[44] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag38 { get { return this.Controls[45] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag39 { get { return this.Controls[46] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag40 { get { return this.Controls[47] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag41 { get { return this.Controls[48] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag42 { get { return this.Controls[49] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag43 { get { return this.Controls[50] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag44 { get { return this.Controls[51] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag45 { get { return this.Controls[52] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag46 { get { return this.Controls[53] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag47 { get { return this.Controls[54] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag48 { get { return this.Controls[55] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag49 { get { return this.Controls[56] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag50 { get { return this.Controls[57] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag51 { get { return this.Controls[58] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag52 { get { return this.Controls[59] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag53 { get { return this.Controls[60] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag54 { get { return this.Controls[61] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag55 { get { return this.Controls[62] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag56 { get { return this.Controls[63] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag57 { get { return this.Controls[64] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag58 { get { return this.Controls[65] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag59 { get { return this.Controls[66] as ToggleControl_AutoGen; } }
		public ToggleControl_AutoGen Flag60 { get { return this.Controls[67] as ToggleControl_AutoGen; } }
		/// <summary>
		/// Button and BtnText take the last two slots, 68 and 69, directly after Flag60. Slot 69 is
		/// the highest one used, which matches GroupKeyLength returning 70 for slots 0 through 69.
		/// </summary>
		public ButtonControl_AutoGen Button { get { return this.Controls[68] as ButtonControl_AutoGen; } }
		public TextControl_AutoGen BtnText { get { return this.Controls[69] as TextControl_AutoGen; } }

		/// <summary>
		/// Wraps a group and resolves each named sprite to an entry of that group's
		/// LocalSpriteAtlas. Every property reads the atlas again on each access, and the wrapper
		/// keeps no sprite references of its own.
		/// </summary>
		public class InnerLocalSprite
		{
			/// <summary>
			/// Sixty-eight names numbered 0 through 67, in case-insensitive alphabetical order
			/// (FlagBg falls between FlagBEL and FlagBGD). Each value is used as a position in
			/// s_SpriteStartIndices, so inserting or reordering a name shifts every later property
			/// onto a different atlas entry.
			/// </summary>
			public enum Info
			{
				/// <summary>
				/// Board, Button and Empty take 0 to 2. Names with the Flag prefix start at 3.
				/// </summary>
				Board = 0,
				Button = 1,
				Empty = 2,
				FlagARG = 3,
				FlagAUS = 4,
				FlagBEL = 5,
				FlagBg = 6,
				FlagBGD = 7,
				FlagBGR = 8,
				FlagBoard = 9,
				FlagBOL = 10,
				FlagBRA = 11,
				FlagCAN = 12,
				FlagCHE = 13,
				FlagCHN = 14,
				FlagCIV = 15,
				FlagCOL = 16,
				FlagCUB = 17,
				FlagCZE = 18,
				FlagDEU = 19,
				FlagDNK = 20,
				FlagEGY = 21,
				FlagESP = 22,
				FlagFIN = 23,
				FlagFRA = 24,
				FlagGBR = 25,
				FlagGlobal = 26,
				FlagGlobal2 = 27,
				FlagGRC = 28,
				FlagHKG = 29,
				FlagHUN = 30,
				FlagIDN = 31,
				FlagIND = 32,
				FlagIRL = 33,
				FlagISL = 34,
				FlagISR = 35,
				FlagITA = 36,
				FlagJPN = 37,
				FlagKOR = 38,
				FlagLUX = 39,
				FlagMEX = 40,
				FlagMMR = 41,
				FlagMUS = 42,
				FlagMYS = 43,
				FlagNGA = 44,
				FlagNLD = 45,
				FlagNOR = 46,
				FlagNPL = 47,
				FlagNZL = 48,
				FlagPER = 49,
				FlagPHL = 50,
				FlagPOL = 51,
				FlagPRT = 52,
				FlagROU = 53,
				FlagRUS = 54,
				FlagSAU = 55,
				FlagSGP = 56,
				FlagSWE = 57,
				FlagTHA = 58,
				FlagTUR = 59,
				FlagTWN = 60,
				FlagUKR = 61,
				FlagUSA = 62,
				FlagVEN = 63,
				FlagVNM = 64,
				FlagZAF = 65,
				Select = 66,
				TopBar = 67,
			}

			/// <summary>
			/// One entry per Info value, and every entry equals its own position, so the lookup is
			/// the identity. For example, Info.FlagJPN = 37 reads entry 37, which holds 37, and
			/// returns LocalSpriteAtlas[37]. The table needs at least 68 entries, or a lookup with
			/// a higher Info value would go out of range.
			/// </summary>
			public static readonly int[] s_SpriteStartIndices = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67 };

			/// <summary>
			/// The owning group whose atlas is read. It is set once in the constructor and never
			/// reassigned.
			/// </summary>
			private IUIGroup<GroupKeys> _group;
			/// <summary>
			/// Takes the group rather than the atlas, so each sprite lookup sees whatever the
			/// group's LocalSpriteAtlas holds at the moment of that read.
			/// </summary>
			public InnerLocalSprite(IUIGroup<GroupKeys> group)
			{
				_group = group;
			}
			/// <summary>
			/// Every sprite property follows one pattern: cast the Info name to int, look it up in
			/// s_SpriteStartIndices, and index the atlas with the result. For Board the chain is 0
			/// to 0 to atlas entry 0.
			/// </summary>
			public UnityEngine.Sprite Board { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Board]]; } }
			public UnityEngine.Sprite Button { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Button]]; } }
			public UnityEngine.Sprite Empty { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Empty]]; } }
			/// <summary>
			/// Flag sprite names run from FlagARG at 3 through FlagZAF at 65, sixty-three names in
			/// all. Nothing in this code pairs them with the numbered Flag toggles, so no
			/// toggle-to-sprite link can be read from these positions.
			/// </summary>
			public UnityEngine.Sprite FlagARG { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagARG]]; } }
			public UnityEngine.Sprite FlagAUS { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagAUS]]; } }
			public UnityEngine.Sprite FlagBEL { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagBEL]]; } }
			public UnityEngine.Sprite FlagBg { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagBg]]; } }
			public UnityEngine.Sprite FlagBGD { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagBGD]]; } }
			public UnityEngine.Sprite FlagBGR { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagBGR]]; } }
			public UnityEngine.Sprite FlagBoard { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagBoard]]; } }
			public UnityEngine.Sprite FlagBOL { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagBOL]]; } }
			public UnityEngine.Sprite FlagBRA { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagBRA]]; } }
			public UnityEngine.Sprite FlagCAN { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagCAN]]; } }
			public UnityEngine.Sprite FlagCHE { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagCHE]]; } }
			public UnityEngine.Sprite FlagCHN { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagCHN]]; } }
			public UnityEngine.Sprite FlagCIV { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagCIV]]; } }
			public UnityEngine.Sprite FlagCOL { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagCOL]]; } }
			public UnityEngine.Sprite FlagCUB { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagCUB]]; } }
			public UnityEngine.Sprite FlagCZE { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagCZE]]; } }
			public UnityEngine.Sprite FlagDEU { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagDEU]]; } }
			public UnityEngine.Sprite FlagDNK { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagDNK]]; } }
			public UnityEngine.Sprite FlagEGY { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagEGY]]; } }
			public UnityEngine.Sprite FlagESP { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagESP]]; } }
			public UnityEngine.Sprite FlagFIN { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagFIN]]; } }
			public UnityEngine.Sprite FlagFRA { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagFRA]]; } }
			public UnityEngine.Sprite FlagGBR { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagGBR]]; } }
			public UnityEngine.Sprite FlagGlobal { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagGlobal]]; } }
			public UnityEngine.Sprite FlagGlobal2 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagGlobal2]]; } }
			public UnityEngine.Sprite FlagGRC { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagGRC]]; } }
			public UnityEngine.Sprite FlagHKG { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagHKG]]; } }
			public UnityEngine.Sprite FlagHUN { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagHUN]]; } }
			public UnityEngine.Sprite FlagIDN { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagIDN]]; } }
			public UnityEngine.Sprite FlagIND { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagIND]]; } }
			public UnityEngine.Sprite FlagIRL { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagIRL]]; } }
			public UnityEngine.Sprite FlagISL { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagISL]]; } }
			public UnityEngine.Sprite FlagISR { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagISR]]; } }
			public UnityEngine.Sprite FlagITA { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagITA]]; } }
			public UnityEngine.Sprite FlagJPN { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagJPN]]; } }
			public UnityEngine.Sprite FlagKOR { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagKOR]]; } }
			public UnityEngine.Sprite FlagLUX { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagLUX]]; } }
			public UnityEngine.Sprite FlagMEX { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagMEX]]; } }
			public UnityEngine.Sprite FlagMMR { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagMMR]]; } }
			public UnityEngine.Sprite FlagMUS { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagMUS]]; } }
			public UnityEngine.Sprite FlagMYS { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagMYS]]; } }
			public UnityEngine.Sprite FlagNGA { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagNGA]]; } }
			public UnityEngine.Sprite FlagNLD { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagNLD]]; } }
			public UnityEngine.Sprite FlagNOR { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagNOR]]; } }
			public UnityEngine.Sprite FlagNPL { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagNPL]]; } }
			public UnityEngine.Sprite FlagNZL { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagNZL]]; } }
			public UnityEngine.Sprite FlagPER { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagPER]]; } }
			public UnityEngine.Sprite FlagPHL { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagPHL]]; } }
			public UnityEngine.Sprite FlagPOL { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagPOL]]; } }
			public UnityEngine.Sprite FlagPRT { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagPRT]]; } }
			public UnityEngine.Sprite FlagROU { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagROU]]; } }
			public UnityEngine.Sprite FlagRUS { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagRUS]]; } }
			public UnityEngine.Sprite FlagSAU { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagSAU]]; } }
			public UnityEngine.Sprite FlagSGP { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagSGP]]; } }
			public UnityEngine.Sprite FlagSWE { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagSWE]]; } }
			public UnityEngine.Sprite FlagTHA { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagTHA]]; } }
			public UnityEngine.Sprite FlagTUR { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagTUR]]; } }
			public UnityEngine.Sprite FlagTWN { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagTWN]]; } }
			public UnityEngine.Sprite FlagUKR { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagUKR]]; } }
			public UnityEngine.Sprite FlagUSA { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagUSA]]; } }
			public UnityEngine.Sprite FlagVEN { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagVEN]]; } }
			public UnityEngine.Sprite FlagVNM { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagVNM]]; } }
			public UnityEngine.Sprite FlagZAF { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.FlagZAF]]; } }
			/// <summary>
			/// Select and TopBar are the last two names, at 66 and 67, so TopBar reads the highest
			/// atlas position this wrapper uses.
			/// </summary>
			public UnityEngine.Sprite Select { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Select]]; } }
			public UnityEngine.Sprite TopBar { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.TopBar]]; } }
		}

		/// <summary>
		/// Backing field for LocalSprite. It stays null until the first read.
		/// </summary>
		private InnerLocalSprite _localSprite;
		/// <summary>
		/// Builds the wrapper on the first read, passing this group, and returns that same instance
		/// on every later read.
		/// </summary>
		public InnerLocalSprite LocalSprite { get { if (_localSprite == null) { _localSprite = new InnerLocalSprite(this); } return _localSprite; } }

		/// <summary>
		/// Cached manager. It is null until the first read unless assigned through the setter.
		/// </summary>
		private UIVVMgr _uIVVMgr;
		/// <summary>
		/// When the cache is null, fetches the shared IUIVVMgr instance and casts it with as. If
		/// that instance is not a UIVVMgr, the cast gives null and the next read tries again.
		/// Assigning through the setter replaces the cached manager, and assigning null makes the
		/// next read fetch it afresh.
		/// </summary>
		public UIVVMgr UIVVMgr { get { if (_uIVVMgr == null) { _uIVVMgr = TORTEVIO.UnityShare.IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr; } return _uIVVMgr; } set { _uIVVMgr = value; } }


		public void RegisteExternCall()
		{
		}
		public void UnRegisteExternCall()
		{
		}


		/// <summary>
		/// The order matters here: RegisteExternCall runs before the derived window's
		/// VVUI_AfterAllControlInit. Whatever it sets up is therefore in place when the derived
		/// hook starts.
		/// </summary>
		protected override void VVUI_AfterAllControlInitForAutoGen()
		{
			RegisteExternCall();
			VVUI_AfterAllControlInit();
		}
		/// <summary>
		/// Passes the display callback's argument unchanged to VVUI_OnDisplay and adds no work of
		/// its own.
		/// </summary>
		protected override void VVUI_OnDisplayForAutoGen(OnDisplay onDisplay) { VVUI_OnDisplay(onDisplay); }

		/// <summary>
		/// Returns a fixed constant that does not depend on any instance state.
		/// </summary>
		public override int GroupKind() { return -1507978257; }
		/// <summary>
		/// Uses the same EnumToIndex expression as the headers CallToMgr writes, so events queued
		/// there carry this group's index.
		/// </summary>
		public override int GroupIndex() { return Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.SelectCountryWindow); }
		/// <summary>
		/// Seventy slots, matching the control positions 0 through 69 that the properties above
		/// cover.
		/// </summary>
		public override int GroupKeyLength() { return 70; }
	}
}
