/*
 * Drives the mini-game selection screen. It shows the focused game's banner, texts and local
 * ranking, lets the arrow buttons cycle the focus, and passes start and close clicks to CallToMgr.
 * The focus lives in G.Game.FocusGameType: SetFocusGame writes it and SetInitUI reads it back to
 * choose the rank list from UserData. Startup progress is checked on each show, so labels and the
 * first data load wait for their steps. The scroll control calls OnUpdateLocalRankingScroll to
 * fill each row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group.SelectGame
{
    /// <summary>그룹의 이벤트 루틴</summary>
    public sealed class SelectGame : SelectGame_AutoGen
    {
        /// <summary>
        /// Rank list of the focused game, read from UserData. It stays null until SetInitUI finds
        /// both UserData and a matching game.
        /// </summary>
        List<global::T.Data.LocalRanking> _rankList;
        TORTEVIO.Game.MiniGame _focusMiniGame = TORTEVIO.Game.MiniGame.Mine;
        /// <summary>
        /// Last startup step seen. It is compared on each show, so StartStepChanged runs only when
        /// the step has moved.
        /// </summary>
        global::Melvania.StartStep _startStep;
        /// <summary>
        /// _isInit guards the one-time label setup and _isInit2 the one-time data load. Each flips
        /// to true once and stays true.
        /// </summary>
        bool _isInit;
        bool _isInit2;
        ScrollRect HowToPlayScrollRect;
        /// <summary>
        /// Content position the scroll is reset to: the help text's anchored x, with y at 0.
        /// </summary>
        Vector2 _defaultPos = Vector2.zero;


        /// <summary>
        /// Returns the how-to-play scroll to its top and stops leftover inertia. It does nothing if
        /// no scroll view was found.
        /// </summary>
        void FixHowToPlayScrollRectToTop()
        {
            if (HowToPlayScrollRect == null) return;

            if (HowToPlayScrollRect.content != null)
            {
                HowToPlayScrollRect.content.localPosition = _defaultPos;
            }
            HowToPlayScrollRect.StopMovement();
        }


        protected override void VVUI_AfterAllControlInit()
        {
            // Scans MenuPanel's direct children for one named "Scroll View". If several match, the
            // last one wins; if none does, the field stays null.
            for (int i = 0; i < MenuPanel.transform.childCount; i++)
            {
                var child = MenuPanel.transform.GetChild(i);
                if (child.name == "Scroll View")
                {
                    HowToPlayScrollRect = child.GetComponent<ScrollRect>();
                }
            }

            _defaultPos = new Vector2(HowToPlayText.RectTransform.anchoredPosition.x, 0);
        }


        protected override void VVUI_OnDisplay(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            switch (onDisplay)
            {
                case TORTEVIO.UI.K.OnDisplay.PreVisible:

                    bool different = false;
                    // The focus may have changed elsewhere while this screen was hidden, so it is
                    // compared again on each show. A game with no records yet has no list to share:
                    // its first result makes a new one, so the list is read again.
                    global::Utl.Common.IsDifference((int)_focusMiniGame, (int)G.Game.FocusGameType, ref different);
                    if (different || _rankList == null)
                    {
                        SetInitUI();
                    }
                    // This check follows the focus check, so SetInitUI can run twice in one show:
                    // once above and once from StartStepChanged.
                    if (_startStep != Melvania.Starter.GetStartStep())
                    {
                        _startStep = Melvania.Starter.GetStartStep();
                        StartStepChanged();
                    }
                    break;

                case TORTEVIO.UI.K.OnDisplay.Visible:
                    LocalRankingScroll.FocusGrowItemToCenter(_rankList, 0);
                    FixHowToPlayScrollRectToTop();
                    break;
            }
        }


        protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl)
        {
            if (onControl == TORTEVIO.UI.K.OnControl.ClickButton)
            {
                switch (kind)
                {
                    case GroupKeys.Button: CallToMgr.GameStartButtonClick(0); break;
                    case GroupKeys.CloseButton: CallToMgr.CloseButtonClick(0); break;

                    case GroupKeys.LeftButton:
                        // Both arrows post a button-click event before the focus moves.
                        Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
                        SetFocusGame(false); break;

                    case GroupKeys.RightButton:
                        Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
                        SetFocusGame(true); break;
                }
            }
        }


        protected override void VVUI_OnUpdate()
        {
            // UpdateScrollControl reports whether the shown list changed. The view is re-centered
            // on item 0 when it did, and on every frame while the group is in PreShow.
            var isLocalRankChanged = LocalRankingScroll.UpdateScrollControl(_rankList);
            if (State == TORTEVIO.UI.Group.K.State.PreShow || isLocalRankChanged)
            {
                LocalRankingScroll.FocusGrowItemToCenter(_rankList, 0);
                FixHowToPlayScrollRectToTop();
            }
        }


        protected override void VVUI_OnScroll(LocalRankingScroll.GrowItemKeys kind, TORTEVIO.UI.K.OnControl onControl, LocalRankingScroll.GrowItem scrollItem)
        {

        }
        /// <summary>
        /// Two independent one-time gates: the labels need the language step, and the data load
        /// needs a step past user data. A jump past both fires both in one call.
        /// </summary>
        void StartStepChanged()
        {
            if (_isInit == false && _startStep >= global::Melvania.StartStep.S002_Lang)
            {
                _isInit = true;
                MyRecord.SetText(global::R.Lang.Text(global::T.Lang.UI.SelectGame.나의_기록));
                HowToPlay.SetText(global::R.Lang.Text(global::T.Lang.UI.SelectGame.게임_방법));
                BtnText.SetText(global::R.Lang.Text(global::T.Lang.UI.SelectGame.게임시작));
                NoRecord.SetText(global::R.Lang.Text(global::T.Lang.UI.SelectGame.기록없음));
            }

            if (_isInit2 == false && _startStep > global::Melvania.StartStep.S010_UserData)
            {
                _isInit2 = true;
                SetInitUI();
            }
        }
        void SetInitUI()
        {
            // Without user data nothing changes, so the previous list, banner and texts stay.
            if (UserData.Instance == null) return;

            // Only focus values from Mine up to, but not including, End are taken. Any other value
            // keeps the previous focus.
            if (G.Game.FocusGameType >= TORTEVIO.Game.MiniGame.Mine && G.Game.FocusGameType < TORTEVIO.Game.MiniGame.End) { _focusMiniGame = G.Game.FocusGameType; }

            var bannerSprite = TORTEVIO.R.K.MiniGame.None;

            switch (_focusMiniGame)
            {
                case TORTEVIO.Game.MiniGame.Mine:
                    bannerSprite = TORTEVIO.R.K.MiniGame.Mine;
                    _rankList = UserData.Instance.LocalMineValue.Ranks;
                    break;
                case TORTEVIO.Game.MiniGame.Catch:
                    bannerSprite = TORTEVIO.R.K.MiniGame.Catch;
                    _rankList = UserData.Instance.LocalCatchValue.Ranks;
                    break;
                case TORTEVIO.Game.MiniGame.Runner:
                    bannerSprite = TORTEVIO.R.K.MiniGame.Runner;
                    _rankList = UserData.Instance.LocalRunnerValue.Ranks;
                    break;
                case TORTEVIO.Game.MiniGame.Star:
                    bannerSprite = TORTEVIO.R.K.MiniGame.Star;
                    _rankList = UserData.Instance.LocalStarValue.Ranks;
                    break;
                case TORTEVIO.Game.MiniGame.House:
                    bannerSprite = TORTEVIO.R.K.MiniGame.House;
                    _rankList = UserData.Instance.LocalHouseValue.Ranks;
                    break;
            }

            // None means no case matched, so the banner is left as it was and _rankList keeps its
            // old value.
            if (bannerSprite != TORTEVIO.R.K.MiniGame.None) GameBanner.SetSprite(LocalSprite.GetBanner(bannerSprite));

            // The no-record label shows when the list is null or empty, and hides otherwise.
            if (_rankList == null || _rankList.Count < 1) NoRecord.SetEnable(true);
            else NoRecord.SetEnable(false);

            Title.SetText(global::R.Lang.Text(global::T.SubId.LangMiniGame.Name, (int)_focusMiniGame));
            GameExplain.SetText(global::R.Lang.Text(global::T.SubId.LangMiniGame.Explain, (int)_focusMiniGame));
            HowToPlayText.SetText(global::R.Lang.Text(global::T.SubId.LangMiniGame.HowToPlay, (int)_focusMiniGame));
        }


        void SetFocusGame(bool increase)
        {
            TORTEVIO.Game.MiniGame tempFocusGame = _focusMiniGame;

            if (increase) tempFocusGame++;
            else tempFocusGame--;

            // Wrap-around: a decrement that lands on 0 becomes House, and an increment that lands
            // on End becomes Mine, so the arrows cycle endlessly.
            if (tempFocusGame == 0) tempFocusGame = TORTEVIO.Game.MiniGame.House;
            else if (tempFocusGame == TORTEVIO.Game.MiniGame.End) { tempFocusGame = TORTEVIO.Game.MiniGame.Mine; }

            // The focus is written to the shared field first, because SetInitUI reads it from
            // there and not from _focusMiniGame.
            G.Game.FocusGameType = tempFocusGame;
            SetInitUI();
        }
        public override void OnUpdateLocalRankingScroll(LocalRankingScroll.GrowItem scrollGrowItem, int listIndex, bool isShowAtScreen)
        {
            // dif starts true and each check below can clear it. If both match, the row's text is
            // left untouched.
            bool dif = true;

            var r = _rankList[listIndex];
            if (dif)
            {
                // The shown score text is parsed back to an int and compared with the record's
                // score.
                int scoreI = global::Utl.String.GetIntNumberN0(scrollGrowItem.Score.GetText());
                if (scoreI != r.Score) dif = false;
            }
            if (dif)
            {
                // Ticks / 10,000,000 gives whole seconds, since a tick is 100 ns. Times within the
                // same second therefore compare equal.
                long timeTickSecond1 = global::Utl.String.GetDateTimeFormat(scrollGrowItem.RecordTime.GetText(), false).Ticks / 1_0000_000;
                long timeTickSecond2 = r.RecordTime.Ticks / 1_0000_000;

                if (timeTickSecond1 != timeTickSecond2) dif = false;
            }
            if (dif) return;

            // Rank is 1-based, so listIndex 0 shows "1". The score uses "n0", so 12345 shows with
            // group separators.
            scrollGrowItem.Rank.SetText((listIndex + 1).ToString());
            scrollGrowItem.Score.SetText(r.Score.ToString("n0"));
            scrollGrowItem.RecordTime.SetText((r.RecordTime + G.UtcDiff).ToString("yy/MM/dd HH:mm:ss"));
        }
    }
}
