/*
 * Drives the game result screen. Before it appears, it picks the last played mini game, binds that
 * game's local ranking list, resets the score and rank texts and chooses a random banner; once
 * visible, it animates the score from 0 to the result over about one second. Localised labels are
 * set once, the first time the start step reaches WebInit. Each update refreshes the local ranking
 * scroll, whose rows are rewritten only when their shown highlight, score or time differ from the
 * data, and clicks on the main button and the banner are forwarded through CallToMgr with argument
 * 0.
 */
using TORTEVIO.Game;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.K;
using System.Collections.Generic;
using UnityEngine.UI;
using Melvania;
using TORTEVIO.UI.Group.RankingPage;
using UnityEngine;
using TORTEVIO;
using T.Data;

namespace TORTEVIO.UI.Group.ResultGame
{
    /// <summary>
    ///  UI のイベントを管理するクラス
    /// </summary>
    public sealed partial class ResultGame : ResultGame_AutoGen
    {
        /// <summary>
        /// Game shown when FocusGameType is out of range; it keeps the last valid game across
        /// displays.
        /// </summary>
        private TORTEVIO.Game.MiniGame _focusMiniGame = (TORTEVIO.Game.MiniGame.Mine);

        protected override void VVUI_AfterAllControlInit()
        {
            // Candidate banner sprites. SetClickerBanner draws from this list, so this hook must
            // have run before the first PreVisible.
            _bannerList = new List<UnityEngine.Sprite>();
            _bannerList.Add(LocalSprite.ClickerBanner1);
            _bannerList.Add(LocalSprite.ClickerBanner2);
        }
        protected override void VVUI_OnDisplay(OnDisplay onDisplay)
        {
            if (onDisplay == OnDisplay.PreVisible)
            {
                // The start step is re-read each time the screen is about to show, so the labels
                // get set on the first display after the step reaches WebInit.
                if (_startStep != Starter.GetStartStep())
                {
                    _startStep = Starter.GetStartStep();
                    StartStepChanged();
                }

                SetInitUI();
                SetClickerBanner();
            }
            else if (onDisplay == OnDisplay.Visible)
            {
                // Setting this flag starts the score animation in VVUI_OnUpdate, and the list is
                // centred on its first row.
                _resultInited = true;
                LocalRankingScroll.FocusGrowItemToCenter(_rankList, 0);
            }
        }

        protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl)
        {
            if (onControl == TORTEVIO.UI.K.OnControl.ClickButton)
            {
                if (kind == GroupKeys.Button)
                {
                    CallToMgr.GoMainPageFromResultGame(0);
                }
                else if (kind == GroupKeys.ClickerBanner)
                {
                    CallToMgr.OpenClickerDownLoadLink(0);
                }
            }
        }
        /// <summary>
        /// Refreshes the scroll every frame. While PreShow, it keeps the list centred on row 0;
        /// while Show, it advances the score animation.
        /// </summary>
        protected override void VVUI_OnUpdate()
        {
            LocalRankingScroll.UpdateScrollControl(_rankList);

            if (State == TORTEVIO.UI.Group.K.State.PreShow)
            {
                LocalRankingScroll.FocusGrowItemToCenter(_rankList, 0);
            }
            else if (State == TORTEVIO.UI.Group.K.State.Show)
            {
                ScoreTextAnim();
            }
        }
        private void StartStepChanged()
        {
            // Runs only once: _isInit stays true afterwards, so later start step changes do not
            // set the labels again.
            if (!_isInit && _startStep >= Melvania.StartStep.WebInit)
            {
                _isInit = true;
                Title.SetText(global::R.Lang.Text(global::T.Lang.UI.ResultGame.게임_결과));
                MyRecord.SetText(global::R.Lang.Text(global::T.Lang.UI.SelectGame.나의_기록));
                BtnText.SetText(global::R.Lang.Text(global::T.Lang.UI.PauseWindow.메인메뉴));
                NewRecordText.SetText(global::R.Lang.Text(global::T.Lang.UI.ResultGame.신기록_달성));

            }
        }

        protected override void VVUI_OnScroll(LocalRankingScroll.GrowItemKeys kind, TORTEVIO.UI.K.OnControl onControl, LocalRankingScroll.GrowItem scrollItem)
        {
        }

        private void SetClickerBanner()
        {
            // Random.Range with ints excludes the upper bound, so with the two banners idx is 0 or
            // 1.
            int idx = Random.Range(0, _bannerList.Count);
            ClickerBanner.SetSprite(_bannerList[idx]);
        }

        private void SetInitUI()
        {
            // The bounds are exclusive, so None, End and anything outside them keep the
            // previous game.
            if (G.Game.FocusGameType > TORTEVIO.Game.MiniGame.None && G.Game.FocusGameType < TORTEVIO.Game.MiniGame.End)
            {
                _focusMiniGame = G.Game.FocusGameType;
            }
            _time = 0f;
            // Cleared first, so a game with no case below leaves the list null, which hides the
            // scroll.
            _rankList = null;
            switch (_focusMiniGame)
            {
                case TORTEVIO.Game.MiniGame.Mine: _rankList = UserData.Instance.LocalMineValue.Ranks; break;
                case TORTEVIO.Game.MiniGame.Catch: _rankList = UserData.Instance.LocalCatchValue.Ranks; break;
                case TORTEVIO.Game.MiniGame.Runner: _rankList = UserData.Instance.LocalRunnerValue.Ranks; break;
                case TORTEVIO.Game.MiniGame.Star: _rankList = UserData.Instance.LocalStarValue.Ranks; break;
                case TORTEVIO.Game.MiniGame.House: _rankList = UserData.Instance.LocalHouseValue.Ranks; break;
            }

            NewRecord.gameObject.SetActive(G.Game.IsNewRecord);
            // Starts at 0 so that ScoreTextAnim counts up from there.
            Score.SetText(0.ToString());
            if (_rankList == null || _rankList.Count < 1)
            {
                LocalRankingScroll.gameObject.SetActive(false);
            }
            else
            {
                LocalRankingScroll.gameObject.SetActive(true);
            }

            SetRankText();
        }
        /// <summary>
        /// Advances only after Visible has set _resultInited. _time grows by each frame's duration,
        /// so the count runs for about one second: with ResultScore 5000 and _time 0.5, it shows
        /// 2500 with culture grouping, for example 2,500. At 1 or more, the exact result is shown
        /// and the flag is cleared, which stops the animation until the next display.
        /// </summary>
        private void ScoreTextAnim()
        {
            if (_resultInited)
            {
                if (_time < 1f)
                {
                    Score.SetText(((int)Mathf.Lerp(0, G.Game.ResultScore, _time)).ToString("n0"));
                    _time += UnityEngine.Time.deltaTime;
                }
                else
                {
                    Score.SetText(G.Game.ResultScore.ToString("n0"));
                    _resultInited = false;
                }
            }
        }
        private void SetRankText()
        {
            LocalRank.SetText(RankText(global::R.Lang.Text(global::T.Lang.UI.ResultGame.개인기록), G.Game.LocalRank));
            GameRank.SetText(RankText(global::R.Lang.Text(global::T.Lang.UI.ResultGame.게임랭킹), G.Game.GameRank));
            TotalRank.SetText(RankText(global::R.Lang.Text(global::T.Lang.UI.ResultGame.통합랭킹), G.Game.TotalRank));
        }
        private string RankText(string format, int rank)
        {
            // Puts the label on the first line and Melvania.Game.F.RankText's form of the rank on
            // the second.
            return format + "\n" + Melvania.Game.F.RankText(rank);
        }

        private List<UnityEngine.Sprite> _bannerList;
        /// <summary>
        /// True from Visible until the score animation finishes.
        /// </summary>
        private bool _resultInited;
        /// <summary>
        /// Seconds elapsed in the score animation; reset in SetInitUI.
        /// </summary>
        private float _time;
        private List<LocalRanking> _rankList;
        /// <summary>
        /// Last start step seen, so StartStepChanged runs only when the step differs.
        /// </summary>
        private Melvania.StartStep _startStep;
        private bool _isInit;

        /// <summary>
        /// update stays true while the row already matches the data; the first mismatch sets it
        /// false, and then the row is rewritten in full, so unchanged rows are left alone. For
        /// listIndex 0, the row shows rank 1, and the MyScore sprite is on only when
        /// G.Game.LocalRank is 1.
        /// </summary>
        public override void OnUpdateLocalRankingScroll(LocalRankingScroll.GrowItem scrollGrowItem, int listIndex, bool isShowAtScreen)
        {
            var update = true;

            // listIndex must be within _rankList; SetInitUI hides the scroll when the list is null
            // or empty.
            LocalRanking ranking = _rankList[listIndex];
            if (update)
            {
                bool b = G.Game.LocalRank == listIndex + 1;
                if (b != scrollGrowItem.MyScore.SpriteEnabled)
                {
                    update = false;
                }
            }
            if (update)
            {
                int i = global::Utl.String.GetIntNumberN0(scrollGrowItem.Score.GetText());
                if (i != ranking.Score)
                {
                    update = false;
                }
            }
            if (update)
            {
                System.DateTime dateTime = (global::Utl.String.GetDateTimeFormat(scrollGrowItem.RecordTime.GetText(), false));
                if (dateTime != ranking.RecordTime)
                {
                    update = false;
                }
            }
            if (!update)
            {
                scrollGrowItem.MyScore.SpriteEnabled = G.Game.LocalRank == listIndex + 1;
                scrollGrowItem.Rank.SetText((listIndex + 1).ToString());
                scrollGrowItem.Score.SetText(ranking.Score.ToString("n0"));
                scrollGrowItem.RecordTime.SetText((ranking.RecordTime + G.UtcDiff).ToString("yy/MM/dd HH:mm:ss"));
            }
        }
    }
}
