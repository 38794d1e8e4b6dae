/*
 * Binds the game-selection screen's scene objects to typed accessors and routes framework
 * callbacks into the hooks SelectGame implements. LocalRankingScroll defines a ranking row: its
 * key enum doubles as the index into each row's Controls array, and its Control creates rows and
 * hands per-row updates back to the owning group. InnerLocalSprite maps named sprites to slots in
 * the group's atlas. Button events from controls inside a ranking row go to VVUI_OnScroll instead
 * of the base handlers. The row pool is reset whenever the group becomes invisible.
 */
using System;
using UnityEngine;
using TORTEVIO.UI;
using TORTEVIO.UI.Controls;
using TORTEVIO.UnityShare;

namespace TORTEVIO.UI.Group.SelectGame
{
    public sealed class LocalRankingScroll
    {
        /// <summary>
        /// Values are slots in a row's Controls array. Slot 0 is left empty, and End gives the slot
        /// count, 5.
        /// </summary>
        public enum GrowItemKeys
        {
            None = 0,
            Bg = 1,
            Rank = 2,
            Score = 3,
            RecordTime = 4,
            End = 5,
        }
        /// <summary>
        /// One row of the ranking list. Its Controls slots follow GrowItemKeys.
        /// </summary>
        public sealed class GrowItem : IScrollItem<GrowItemKeys>
        {
            public void InnerInit()
            {
                // Each control is found by child name. transform.Find returns null for a missing
                // child, so a renamed object makes this line throw.
                Controls[(int)GrowItemKeys.Bg] = this.GameObject.transform.Find("Bg").GetComponent<ImageControl_AutoGen>();
                Controls[(int)GrowItemKeys.Rank] = this.GameObject.transform.Find("Rank").GetComponent<TextControl_AutoGen>();
                Controls[(int)GrowItemKeys.Score] = this.GameObject.transform.Find("Score").GetComponent<TextControl_AutoGen>();
                Controls[(int)GrowItemKeys.RecordTime] = this.GameObject.transform.Find("RecordTime").GetComponent<TextControl_AutoGen>();
            }
            /// <summary>
            /// Slot count for Controls is End, so there are 5 slots with slot 0 unused.
            /// </summary>
            public override int KeyLength
            {
                get { return (int)GrowItemKeys.End; }
            }
            /// <summary>
            /// Maps a control name to its slot, case-sensitively: "Score" gives 3, and an unknown
            /// name gives 0.
            /// </summary>
            public override int TextToGroupKeysIndex(string name)
            {
                if (System.Enum.IsDefined(typeof(GrowItemKeys), name) == false) return 0;
                return (int)System.Enum.Parse(typeof(GrowItemKeys), name);
            }
            public ImageControl_AutoGen Bg
            {
                get { return this.Controls[(int)GrowItemKeys.Bg] as ImageControl_AutoGen; }
            }
            public TextControl_AutoGen Rank
            {
                get { return this.Controls[(int)GrowItemKeys.Rank] as TextControl_AutoGen; }
            }
            public TextControl_AutoGen Score
            {
                get { return this.Controls[(int)GrowItemKeys.Score] as TextControl_AutoGen; }
            }
            public TextControl_AutoGen RecordTime
            {
                get { return this.Controls[(int)GrowItemKeys.RecordTime] as TextControl_AutoGen; }
            }
        }
        public class Control : ScrollControl
        {
            public GrowItem this[int index]
            {
                // The as cast yields null if the stored item is of another type.
                get { return this.GrowItems[index] as GrowItem; }
            }
            public override Type GrowItemType() { return typeof(GrowItem); }
            public override Type GrowItemKeysType() { return typeof(GrowItemKeys); }
            /// <summary>
            /// Names are cached by key value. The array is built on first use and rebuilt if its
            /// length ever differs from End: None, Bg, Rank, Score, RecordTime.
            /// </summary>
            string[] _growItemKeysText;
            public override string[] GrowItemKeysText
            {
                get
                {
                    if (_growItemKeysText == null || _growItemKeysText.Length != (int)GrowItemKeys.End)
                    {
                        _growItemKeysText = new string[(int)GrowItemKeys.End];
                        for (int i = 0; i < _growItemKeysText.Length; i++) { _growItemKeysText[i] = ((GrowItemKeys)i).ToString(); }
                    }
                    return _growItemKeysText;
                }
            }
            /// <summary>
            /// Row creation is delegated to the owning group. If UIGroup is not a
            /// SelectGame_AutoGen, group is null and the call throws.
            /// </summary>
            protected override void CreateScrollGrowItem()
            {
                var group = UIGroup as SelectGame_AutoGen;
                group.CreateLocalRankingScrollGrowItem();
            }
            /// <summary>
            /// Per-row refresh goes to the group's OnUpdateLocalRankingScroll, which SelectGame
            /// fills with rank, score and time.
            /// </summary>
            protected override void OnUpdateScroll(global::TORTEVIO.UI.IScrollItem scrollGrowItem, int listIndex, bool isShowAtScreen)
            {
                var group = UIGroup as SelectGame_AutoGen;
                group.OnUpdateLocalRankingScroll((GrowItem)scrollGrowItem, listIndex, isShowAtScreen);
            }
        }
    }


    /// <summary>
    /// Base for SelectGame. Subclasses must supply the row update, the scroll events and the
    /// after-init hook.
    /// </summary>
    public abstract class SelectGame_AutoGen : IUIGroup<GroupKeys>
    {
        /// <summary>
        /// Each accessor casts the Controls slot of its GroupKeys value. It gives null if the slot
        /// holds another control type.
        /// </summary>
        public TORTEVIO.UI.Controls.PanelControl_AutoGen Root { get { return this.Controls[(int)GroupKeys.Root] as TORTEVIO.UI.Controls.PanelControl_AutoGen; } }
        public TORTEVIO.UI.Controls.ImageControl_AutoGen BgPanel { get { return this.Controls[(int)GroupKeys.BgPanel] as TORTEVIO.UI.Controls.ImageControl_AutoGen; } }
        public TORTEVIO.UI.Controls.ImageControl_AutoGen Window { get { return this.Controls[(int)GroupKeys.Window] as TORTEVIO.UI.Controls.ImageControl_AutoGen; } }
        public TORTEVIO.UI.Controls.ImageControl_AutoGen TopBar { get { return this.Controls[(int)GroupKeys.TopBar] as TORTEVIO.UI.Controls.ImageControl_AutoGen; } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen Title { get { return this.Controls[(int)GroupKeys.Title] as TORTEVIO.UI.Controls.TextControl_AutoGen; } }
        public TORTEVIO.UI.Controls.ImageControl_AutoGen GameBanner { get { return this.Controls[(int)GroupKeys.GameBanner] as TORTEVIO.UI.Controls.ImageControl_AutoGen; } }

        public TORTEVIO.UI.Controls.ImageControl_AutoGen GameInfo { get { return this.Controls[(int)GroupKeys.GameInfo] as TORTEVIO.UI.Controls.ImageControl_AutoGen; } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen GameExplain { get { return this.Controls[(int)GroupKeys.GameExplain] as TORTEVIO.UI.Controls.TextControl_AutoGen; } }

        public TORTEVIO.UI.Controls.ImageControl_AutoGen MenuPanel { get { return this.Controls[(int)GroupKeys.MenuPanel] as TORTEVIO.UI.Controls.ImageControl_AutoGen; } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen MyRecord { get { return this.Controls[(int)GroupKeys.MyRecord] as TORTEVIO.UI.Controls.TextControl_AutoGen; } }


        public TORTEVIO.UI.Controls.TextControl_AutoGen NoRecord { get { return this.Controls[(int)GroupKeys.NoRecord] as TORTEVIO.UI.Controls.TextControl_AutoGen; } }
        public TORTEVIO.UI.Group.SelectGame.LocalRankingScroll.Control LocalRankingScroll { get { return this.Controls[(int)GroupKeys.LocalRankingScroll] as TORTEVIO.UI.Group.SelectGame.LocalRankingScroll.Control; } }

        public TORTEVIO.UI.Controls.TextControl_AutoGen HowToPlay { get { return this.Controls[(int)GroupKeys.HowToPlay] as TORTEVIO.UI.Controls.TextControl_AutoGen; } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen HowToPlayText { get { return this.Controls[(int)GroupKeys.HowToPlayText] as TORTEVIO.UI.Controls.TextControl_AutoGen; } }

        public ButtonControl_AutoGen LeftButton { get { return this.Controls[(int)GroupKeys.LeftButton] as ButtonControl_AutoGen; } }
        public ButtonControl_AutoGen Button { get { return this.Controls[(int)GroupKeys.Button] as ButtonControl_AutoGen; } }
        public TORTEVIO.UI.Controls.TextControl_AutoGen BtnText { get { return this.Controls[(int)GroupKeys.BtnText] as TORTEVIO.UI.Controls.TextControl_AutoGen; } }
        public ButtonControl_AutoGen RightButton { get { return this.Controls[(int)GroupKeys.RightButton] as ButtonControl_AutoGen; } }
        public ButtonControl_AutoGen CloseButton { get { return this.Controls[(int)GroupKeys.CloseButton] as ButtonControl_AutoGen; } }


        /// <summary>
        /// Created on first access and kept afterwards.
        /// </summary>
        private InnerLocalSprite _localSprite;
        public InnerLocalSprite LocalSprite
        {
            get
            {
                if (_localSprite == null) { _localSprite = new InnerLocalSprite(this); }
                return _localSprite;
            }
        }
        /// <summary>
        /// Resolves the group's named sprites against its atlas each time a member is read.
        /// </summary>
        public class InnerLocalSprite
        {
            private TORTEVIO.UI.Group.IUIGroup<GroupKeys> _group;
            public InnerLocalSprite(TORTEVIO.UI.Group.IUIGroup<GroupKeys> group)
            {
                this._group = group;
            }

            public enum Info
            {
                Banner = 0,
                Board = 1,
                Button = 2,
                Empty = 3,
                GameButtonMini = 4,
                GameExit = 5,
                GameIntroduce = 6,
                LocalRanking = 7,
                MenuPanel = 8,
                TopBar = 9,
            }
            /// <summary>
            /// Atlas index per Info value. Banner starts at -1 and GetBanner adds the MiniGame
            /// value, so a value of 1 reads slot 0 and a value of 3 reads slot 2. Board is slot 5
            /// and TopBar is slot 13.
            /// </summary>
            public static readonly int[] s_SpriteStartIndices = new int[] { -1, 5, 6, 7, 8, 9, 10, 11, 12, 13 };
            public UnityEngine.Sprite GetBanner(TORTEVIO.R.K.MiniGame idx)
            {
                return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Banner] + (int)idx];
            }
            public UnityEngine.Sprite Board
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Board]]; }
            }
            public UnityEngine.Sprite Button
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Button]]; }
            }
            public UnityEngine.Sprite Empty
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Empty]]; }
            }
            public UnityEngine.Sprite GameButtonMini
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.GameButtonMini]]; }
            }
            public UnityEngine.Sprite GameExit
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.GameExit]]; }
            }
            public UnityEngine.Sprite GameIntroduce
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.GameIntroduce]]; }
            }
            public UnityEngine.Sprite LocalRanking
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.LocalRanking]]; }
            }
            public UnityEngine.Sprite MenuPanel
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.MenuPanel]]; }
            }
            public UnityEngine.Sprite TopBar
            {
                get { return this._group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.TopBar]]; }
            }
        }




        private TORTEVIO.UI.UIVVMgr _uIVVMgr;
        public TORTEVIO.UI.UIVVMgr UIVVMgr
        {
            get
            {
                // Looked up lazily from the shared manager instance. If that instance is not a
                // UIVVMgr, the cast gives null and the lookup repeats on the next get.
                if (_uIVVMgr == null) _uIVVMgr = TORTEVIO.UnityShare.IIVVMgrBehaviourTemplete<TORTEVIO.UI.IUIVVMgr>.Instance as TORTEVIO.UI.UIVVMgr;
                return _uIVVMgr;
            }
            set
            {
                // A value set here replaces the cached one, so later gets skip the lookup while it
                // is non-null.
                _uIVVMgr = value;
            }
        }
        public void RegisteExternCall()
        {
        }

        public void UnRegisteExternCall()
        {
        }

        protected override void OnButtonClick_Inner(TORTEVIO.UI.Controls.SIButtonControl btn)
        {
            // A button inside a ranking row goes to VVUI_OnScroll, with its key slot as the
            // GrowItemKeys value, and stops there. All other buttons take the base path.
            if (btn.ScrollItem is LocalRankingScroll.GrowItem)
            {
                VVUI_OnScroll((LocalRankingScroll.GrowItemKeys)btn.MyIndexAtKeys, TORTEVIO.UI.K.OnControl.ClickButton, btn.ScrollItem as LocalRankingScroll.GrowItem); return;
            }
            base.OnButtonClick_Inner(btn);
        }

        protected override void OnButtonPressInner_Inner(TORTEVIO.UI.Controls.SIButtonControl btn)
        {
            // Presses split the same way and are reported as PressBttton.
            if (btn.ScrollItem is LocalRankingScroll.GrowItem)
            {
                VVUI_OnScroll((LocalRankingScroll.GrowItemKeys)btn.MyIndexAtKeys, TORTEVIO.UI.K.OnControl.PressBttton, btn.ScrollItem as LocalRankingScroll.GrowItem); return;
            }
            base.OnButtonPressInner_Inner(btn);
        }

        protected override void OnButtonExitInner_Inner(TORTEVIO.UI.Controls.SIButtonControl btn)
        {
            // Exits split the same way and are reported as ExitButton.
            if (btn.ScrollItem is LocalRankingScroll.GrowItem)
            {
                VVUI_OnScroll((LocalRankingScroll.GrowItemKeys)btn.MyIndexAtKeys, TORTEVIO.UI.K.OnControl.ExitButton, btn.ScrollItem as LocalRankingScroll.GrowItem); return;
            }
            base.OnButtonExitInner_Inner(btn);
        }

        protected override void VVUI_AfterAllControlInitForAutoGen()
        {
            // Order: registration, then the row pool reset to its default length, then the
            // subclass hook, which in SelectGame searches MenuPanel for the scroll view.
            RegisteExternCall();
            LocalRankingScroll.MakeGrowItemsLengthDefault();

            VVUI_AfterAllControlInit();
        }
        protected override void VVUI_OnDisplayForAutoGen(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            switch (onDisplay)
            {
                // The pool is reset before the subclass sees Invisible, so the next show starts
                // from the default length.
                case TORTEVIO.UI.K.OnDisplay.Invisible: this.LocalRankingScroll.MakeGrowItemsLengthDefault(); break;
                default: break;
            }
            VVUI_OnDisplay(onDisplay);
        }

        /// <summary>
        /// Implemented by SelectGame and called through LocalRankingScroll.Control for each row the
        /// scroll refreshes.
        /// </summary>
        public abstract void OnUpdateLocalRankingScroll(LocalRankingScroll.GrowItem scrollGrowItem, int listIndex, bool isShowAtScreen);
        public override int GroupKind() { return -1847665095; }
        public override int GroupIndex() { return Enum.Group.EnumToIndex(global::TORTEVIO.UI.K.Group.SelectGame); }
        /// <summary>
        /// Size of the group's Controls array, taken from GroupKeys.End.
        /// </summary>
        public override int GroupKeyLength() { return (int)GroupKeys.End; }
        /// <summary>
        /// Builds one row: creates the item, fills its control slots by child name, then links each
        /// control back to the row.
        /// </summary>
        public void CreateLocalRankingScrollGrowItem()
        {
            var item = this.LocalRankingScroll.CreateItem<LocalRankingScroll.GrowItem>();
            item.InnerInit();

            // Starts at 1 because slot 0 is the None key, which InnerInit leaves empty.
            for (int i = 1; i < item.Controls.Length; i++)
            {
                var control = item.Controls[i];
                control.SetScrollItem(item);
            }
        }
        /// <summary>
        /// Receives click, press and exit events from controls in ranking rows. SelectGame leaves
        /// it empty.
        /// </summary>
        protected abstract void VVUI_OnScroll(LocalRankingScroll.GrowItemKeys kind, TORTEVIO.UI.K.OnControl onControl, LocalRankingScroll.GrowItem scrollItem);
        protected abstract void VVUI_AfterAllControlInit();
    }
}
