/*
 * Drives the ranking page. It spins a loading icon while the page opens, lists entries from the
 * shared UI.G.RankingList in a recycled scroll, and requests a new ranking when a banner or view
 * button is clicked. PreVisible localizes captions once, stores the player's id, and resets labels
 * and scroll positions. Visible reveals the list and attaches the upper scroll, and Invisible
 * resets to the total, top view. Each frame while shown, the scroll refreshes from the list and,
 * after an update, centres on row 0 or the player's row; rows are redrawn only when they no longer
 * match the data.
 */
using R;
using System;
using System.Reflection;
using T;
using T.Data;
using UI;
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.K;
using TORTEVIO.UI.Group.RankingPage;
using TORTEVIO.UI.Group.K;
using TORTEVIO.VVAttribute.T;
using Melvania;
using TORTEVIO.UI.Group.PopupWindow;

namespace TORTEVIO.UI.Group.RankingPage
{
    public sealed class RankingPage : RankingPage_AutoGen
    {
        #region Constructors

        #endregion

        #region Property

        /// <summary>
        /// Filled from the player data on each PreVisible; rows whose UserId equals this value are
        /// marked as the player's own.
        /// </summary>
        private string _userId = string.Empty;
        /// <summary>
        /// Used by GetFlagIcon to build a sprite-info name from a country enum name.
        /// </summary>
        const string FlagFormat = "Flag{0}";
        /// <summary>
        /// Reset to TotalRanking, along with the Top view, on Invisible, so each reopening starts
        /// from that view.
        /// </summary>
        private TORTEVIO.Ranking.RankingType _rankingType;
        private TORTEVIO.Ranking.RankingViewType _viewType;
        /// <summary>
        /// Captured once in VVUI_AfterAllControlInit. Every PreVisible and every SetRankingUI call
        /// puts the list content back at this position.
        /// </summary>
        private UnityEngine.Vector2 _defaultScrollPos = new UnityEngine.Vector2();
        public UnityEngine.UI.ScrollRect UpperScroll;
        public UnityEngine.RectTransform UpperContent;

        private StartStep _startStep;
        private bool _isInit = false;


        /// <summary>
        /// Accumulated spinner angle in degrees. It only decreases, by 360 times the default
        /// timer's delta each PreShow frame.
        /// </summary>
        private float rotationValue = 0f;
        #endregion

        #region PublicMethod

        protected override void VVUI_AfterAllControlInit()
        {
            // Reads the list content's starting position at init, and then hides the list and the
            // spinner until the page is displayed.
            _defaultScrollPos = (OnlineRankingScroll.Content.transform as RectTransform).anchoredPosition;

            OnlineRankingScroll.gameObject.SetActive(false);
            LoadingRoot.gameObject.SetActive(false);

            // A ScrollRect with no content moves nothing, so the upper area stays still until
            // Visible attaches UpperContent.
            UpperScroll.content = null;
        }

        protected override void VVUI_OnDisplay(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            if (onDisplay == TORTEVIO.UI.K.OnDisplay.PreVisible)
            {
                if (_startStep != Melvania.Starter.GetStartStep())
                {
                    _startStep = Melvania.Starter.GetStartStep();
                    StartStepChanged();
                }

                // Refreshed on each opening, so own-row comparisons in OnUpdateOnlineRankingScroll
                // use the current player's id.
                _userId = UserData.Instance.PlayerDataValue.UserId;
                SetRankingUI();
                // Both the page content and the list go back to their start positions, and the
                // spinner stays visible until the Visible event.
                this.Content.RectTransform.anchoredPosition = UnityEngine.Vector2.zero;

                UnityEngine.RectTransform recTrsData = OnlineRankingScroll.Content.transform as RectTransform;
                recTrsData.anchoredPosition = _defaultScrollPos;

                LoadingRoot.gameObject.SetActive(true);
            }
            else if (onDisplay == TORTEVIO.UI.K.OnDisplay.Visible)
            {
                OnlineRankingScroll.gameObject.SetActive(true);
                LoadingRoot.gameObject.SetActive(false);

                // The upper scroll is attached only here, after the spinner is hidden; Invisible
                // detaches it again.
                UpperScroll.content = UpperContent;
            }
            else if (onDisplay == TORTEVIO.UI.K.OnDisplay.Invisible)
            {
                // Resetting here means the next opening labels and requests the total ranking in
                // the top view, whatever banner was last chosen.
                _rankingType = TORTEVIO.Ranking.RankingType.TotalRanking;
                _viewType = TORTEVIO.Ranking.RankingViewType.Top;

                OnlineRankingScroll.gameObject.SetActive(false);

                UpperScroll.content = null;

            }
        }


        protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl)
        {
            if (onControl == TORTEVIO.UI.K.OnControl.ClickButton)
            {
                switch (kind)
                {
                    case GroupKeys.CloseButton:
                        // Close, like every handled key, breaks out to the GetRanking request that
                        // follows the switch.
                        CallToMgr.CloseRankingPage(0);
                        break;

                    case GroupKeys.Top100Button:
                        _viewType = TORTEVIO.Ranking.RankingViewType.Top;
                        break;

                    case GroupKeys.MyScoreButton:
                        _viewType = TORTEVIO.Ranking.RankingViewType.User;
                        break;


                    case GroupKeys.Banner1:
                    case GroupKeys.Banner2:
                    case GroupKeys.Banner3:
                    case GroupKeys.Banner4:
                    case GroupKeys.Banner5:
                    case GroupKeys.Banner6:

                        // The banner key's integer value minus 10 becomes the ranking type, so a
                        // key valued 13 selects type 3. This relies on how the banner keys are
                        // numbered.
                        int rankingType = (int)(kind) - 10;
                        TORTEVIO.Ranking.RankingType rankingTypeToEnum = (TORTEVIO.Ranking.RankingType)rankingType;
                            // Choosing a different ranking resets the view to Top. Clicking the
                            // current banner again keeps the view, so My Score stays selected.
                            if(_rankingType != rankingTypeToEnum)
                        {
                            _rankingType = rankingTypeToEnum;
                            _viewType = TORTEVIO.Ranking.RankingViewType.Top;
                        }
                            


                        break;
                    default:
                        // Unhandled keys leave here, so only the cases above send a request.
                        return;
                }

                // No redraw happens here; OnUpdate picks up the list through UpdateScrollControl.
                CallToMgr.GetRanking((int)_rankingType, (int)_viewType);
            }
        }

        protected override void VVUI_OnUpdate()
        {
            /// Update 가 호출되는 시점과 SetSprite가 호출되는 시점이 다르므로, 안전을 위해 표시상태를 확인한다.
            if (State == TORTEVIO.UI.Group.K.State.Show)
            {
                // UpdateScrollControl receives the shared list every frame and reports whether it
                // updated the scroll. Centring happens only when it did, so the user can scroll
                // freely between updates.
                bool isRankUpdated = this.OnlineRankingScroll.UpdateScrollControl(global::UI.G.RankingList);

                if(isRankUpdated)
                {
                    // Focus stays on row 0 for the Top view. It also stays on row 0 for the User
                    // view when the list is null or the player's id is not in it.
                    int focus = 0;
                    if(_viewType == TORTEVIO.Ranking.RankingViewType.User && global::UI.G.RankingList != null)
                    {
                        for (int i = 0; i < global::UI.G.RankingList.Count; i++)
                        {
                            OnlineRanking ranker = global::UI.G.RankingList[i];
                            if (ranker.UserId == UserData.Instance.PlayerDataValue.UserId)
                            {
                                focus = i;
                                break;
                            }
                        }
                    }

                    this.OnlineRankingScroll.FocusGrowItemToCenter(global::UI.G.RankingList, focus);
                }
            }

            // While the page is in PreShow, the loading icon turns by 360 times the default
            // timer's delta each frame; a delta of 0.5 turns it 180 degrees.
            if (State == TORTEVIO.UI.Group.K.State.PreShow)
            {
                this.rotationValue -= 360 * Timer.DeltaTime(Timer.Type.Default);
                LoadingRotation.transform.localRotation = UnityEngine.Quaternion.Euler(0, 0, this.rotationValue);
            }
        }

        private UnityEngine.Sprite GetFlagIcon(TORTEVIO.Option.Country country)
        {
            // A Country member named Xyz gives "FlagXyz". Enum.Parse throws ArgumentException when
            // no Info member has that exact name, so every country needs a matching Info entry.
            string text = string.Format(FlagFormat, country);
            InnerLocalSprite.Info info = (InnerLocalSprite.Info)System.Enum.Parse(typeof(InnerLocalSprite.Info), text);

            // The Info value is mapped to an atlas slot through s_SpriteStartIndices rather than
            // used as a slot directly.
            return this.LocalSpriteAtlas[InnerLocalSprite.s_SpriteStartIndices[((int)info)]];

        }

        #endregion

        #region PrivateMethod

        protected override void VVUI_OnScroll(OnlineRankingScroll.GrowItemKeys kind, TORTEVIO.UI.K.OnControl onControl, OnlineRankingScroll.GrowItem scrollItem)
        {
        }
        #endregion

        private void StartStepChanged()
        {
            if(_isInit == false)
            {
                // Captions are set once, the first time the start step reaches 2. Earlier steps
                // leave _isInit false, so the next change retries.
                if((int)_startStep >= 2)
                {
                    _isInit = true;

                    Title.SetText(global::R.Lang.Text(global::T.Lang.UI.MainPage.랭킹));
                    Top100Text.SetText(global::R.Lang.Text(global::T.Lang.UI.RankingPage.TOP100));
                    MyScoreText.SetText(global::R.Lang.Text(global::T.Lang.UI.RankingPage.내_순위));
                    OutofRank.SetText(global::R.Lang.Text(global::T.Lang.UI.RankingPage.순위권_밖));
                }
            }
        }

        [UIGroupExternCallAutoGen]
        public void SetRankingUI()
        {
            // Type value 0 shows the integrated-ranking caption; any other value looks up a
            // mini-game name by that id.
            if ((int)_rankingType == 0)
            {
                RankingType.SetText(global::R.Lang.Text(global::T.Lang.UI.ResultGame.통합랭킹));
            }
            else
            {
                RankingType.SetText(global::R.Lang.Text(global::T.SubId.LangMiniGame.Name, (int)_rankingType));
            }

            // The out-of-rank label is shown when the list is null or empty, and hidden otherwise.
            if(global::UI.G.RankingList == null || global::UI.G.RankingList.Count < 1)
                OutofRank.SetEnable(true);
            else
                OutofRank.SetEnable(false);

            // This is the same reset done on PreVisible, so every call starts the list at its
            // captured position.
            UnityEngine.RectTransform recTrsData = OnlineRankingScroll.Content.transform as RectTransform;
            recTrsData.anchoredPosition = _defaultScrollPos;
        }
        #region OnlineRankingScroll

        public override void OnUpdateOnlineRankingScroll(OnlineRankingScroll.GrowItem scrollGrowItem, int listIndex, bool isShowAtScreen)
        {
            bool update = true;

            // listIndex indexes UI.G.RankingList directly, so the scroll's item count must not
            // exceed the list's length.
            OnlineRanking rankingItem = global::UI.G.RankingList[listIndex];


            bool isMyScore = false;
            if (update)
            {
                // The player's own row takes its country from the local player data, so the flag
                // drawn below uses that country rather than the entry's.
                isMyScore = rankingItem.UserId == _userId;
                if(isMyScore)
                {
                    rankingItem.Country = UserData.Instance.PlayerDataValue.Country;
                }

                // Three checks run in order to compare the drawn row with the data: the own-row
                // marker, the score parsed back from its text, and the nickname. The first
                // mismatch skips the remaining checks.
                if (isMyScore != scrollGrowItem.MyScore.SpriteEnabled)
                    update = false;
            }

            if (update)
            {
                int clientScore = global::Utl.String.GetIntNumberN0(scrollGrowItem.Score.GetText());
                if (clientScore != rankingItem.Score)
                    update = false;
            }

            if (update)
            {
                string clientNickname = scrollGrowItem.Nickname.GetText();
                if (!clientNickname.Equals(rankingItem.Nickname))
                    update = false;
            }


            // Any mismatch rewrites every field, including rank and flag, which are not compared
            // themselves. For example, a score of 1234567 shows as "1,234,567" under a culture
            // that uses commas.
            if (!update)
            {
                scrollGrowItem.MyScore.SpriteEnabled = isMyScore;

                scrollGrowItem.Rank.SetText(rankingItem.Rank.ToString());
                scrollGrowItem.Flag.SetSprite(GetFlagIcon(rankingItem.Country));
                scrollGrowItem.Score.SetText(rankingItem.Score.ToString("n0"));
                scrollGrowItem.Nickname.SetText(rankingItem.Nickname);
            }

            
        }

        #endregion
    }

    #region ScrollItem

    public sealed class OnlineRankingScroll
    {
        public class Control : TORTEVIO.UI.Controls.ScrollControl
        {
            /// <summary>
            /// Casts the stored item with as, so a slot holding another type yields null.
            /// </summary>
            public OnlineRankingScroll.GrowItem this[int index]
            {
                get { return this.GrowItems[index] as OnlineRankingScroll.GrowItem; }
            }

            public override System.Type GrowItemType()
            {
                return typeof(OnlineRankingScroll.GrowItem);
            }

            public override System.Type GrowItemKeysType()
            {
                return typeof(OnlineRankingScroll.GrowItemKeys);
            }

            private string[] _growItemKeysText;
            /// <summary>
            /// Names for key values 0 to 6 (None through Score) are built once and cached; a null
            /// or wrong-length cache is rebuilt.
            /// </summary>
            public override string[] GrowItemKeysText
            {
                get
                {
                    if (_growItemKeysText == null || _growItemKeysText.Length != 7)
                    {
                        _growItemKeysText = new string[7];
                        for (int i = 0; i < _growItemKeysText.Length; ++i)
                        {
                            _growItemKeysText[i] = ((OnlineRankingScroll.GrowItemKeys)i).ToString();
                        }
                    }
                    return _growItemKeysText;
                }
            }


            /// <summary>
            /// Both overrides hand work to the owning RankingPage_AutoGen group; this is how
            /// OnUpdateOnlineRankingScroll above receives each row.
            /// </summary>
            protected override void CreateScrollGrowItem()
            {
                var group = UIGroup as RankingPage_AutoGen;
                group.CreateOnlineRankingScrollGrowItem();
            }

            protected override void OnUpdateScroll(TORTEVIO.UI.IScrollItem scrollGrowItem, int listIndex, bool isShowAtScreen)
            {
                var group = UIGroup as RankingPage_AutoGen;
                group.OnUpdateOnlineRankingScroll((OnlineRankingScroll.GrowItem)scrollGrowItem, listIndex, isShowAtScreen);
            }
        }

        /// <summary>
        /// Values count from None = 0, so Bg is 1 and Score is 6; these numbers are the Controls
        /// slots GrowItem uses.
        /// </summary>
        public enum GrowItemKeys
        {
            None,
            Bg,
            MyScore,
            Flag,
            Rank,
            Nickname,
            Score,
            End
        }
        /// <summary>
        /// [0]:Bg,[1]:MyScore,[2]:Flag,[3]:Rank,[4]:Nickname,[5]:Score
        /// </summary>
        public sealed class GrowItem : TORTEVIO.UI.IScrollItem<OnlineRankingScroll.GrowItemKeys>
        {
            /// <summary>
            /// Looks up each child by its exact name under the item's GameObject and stores its
            /// control in the slot matching its key; slot 0 is left unset.
            /// </summary>
            public void InnerInit()
            {
                this.Controls[1] = GameObject.transform.Find("Bg").GetComponent<TORTEVIO.UI.Controls.ImageControl_AutoGen>();
                this.Controls[2] = GameObject.transform.Find("MyScore").GetComponent<TORTEVIO.UI.Controls.ImageControl_AutoGen>();
                this.Controls[3] = GameObject.transform.Find("Flag").GetComponent<TORTEVIO.UI.Controls.ImageControl_AutoGen>();
                this.Controls[4] = GameObject.transform.Find("Rank").GetComponent<TORTEVIO.UI.Controls.TextControl_AutoGen>();
                this.Controls[5] = GameObject.transform.Find("Nickname").GetComponent<TORTEVIO.UI.Controls.TextControl_AutoGen>();
                this.Controls[6] = GameObject.transform.Find("Score").GetComponent<TORTEVIO.UI.Controls.TextControl_AutoGen>();
            }

            /// <summary>
            /// Seven slots, 0 through 6, matching the keys before End.
            /// </summary>
            public override int KeyLength { get { return 7; } }

            /// <summary>
            /// Returns 0 (None) for a name that is not a key, and otherwise its value; for example,
            /// "Score" gives 6. The name match is case-sensitive.
            /// </summary>
            public override int TextToGroupKeysIndex(string name)
            {
                if (!System.Enum.IsDefined(typeof(OnlineRankingScroll.GrowItemKeys), name))
                {
                    return 0;
                }
                else
                {
                    int result = (int)((OnlineRankingScroll.GrowItemKeys)System.Enum.Parse(typeof(OnlineRankingScroll.GrowItemKeys), name));
                    return result;
                }
            }

            public TORTEVIO.UI.Controls.ImageControl_AutoGen Bg
            {
                get { return this.Controls[1] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
            }

            public TORTEVIO.UI.Controls.ImageControl_AutoGen MyScore
            {
                get { return this.Controls[2] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
            }

            public TORTEVIO.UI.Controls.ImageControl_AutoGen Flag
            {
                get { return this.Controls[3] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
            }

            public TORTEVIO.UI.Controls.TextControl_AutoGen Rank
            {
                get { return this.Controls[4] as TORTEVIO.UI.Controls.TextControl_AutoGen; }
            }

            public TORTEVIO.UI.Controls.TextControl_AutoGen Nickname
            {
                get { return this.Controls[5] as TORTEVIO.UI.Controls.TextControl_AutoGen; }
            }

            public TORTEVIO.UI.Controls.TextControl_AutoGen Score
            {
                get { return this.Controls[6] as TORTEVIO.UI.Controls.TextControl_AutoGen; }
            }
        }
    }

    #endregion
}
