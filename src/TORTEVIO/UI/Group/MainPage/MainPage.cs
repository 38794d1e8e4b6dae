/*
 * Runs the main menu screen. VVUI_AfterAllControlInit caches the score texts and heart images by
 * slot number. VVUI_OnDisplay refreshes localized text, scores and the review banner call when the
 * page is about to show. VVUI_OnUpdate animates and paces the character and ticks a one-second
 * heart timer, and button clicks become GameBannerClick or MenuButtonClick calls to the manager.
 * SetScoreText and ResetStarAmount are exposed as extern calls; the latter restarts the heart
 * timer after it has stopped at five hearts.
 */
using UnityEngine;
using TORTEVIO.VVAttribute.T;
using R;
using T;
using Melvania;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.Group;
using Utl;
using TORTEVIO.Game;

namespace TORTEVIO.UI.Group.MainPage
{
    public sealed class MainPage : MainPage_AutoGen
    {
        /// <summary>
        /// The heart timer refreshes once per second of accumulated frame time.
        /// </summary>
        private const float TimerDelay = 1.0f;
        private const float AnimationDelay = 0.15f;
        /// <summary>
        /// The character paces between x = -150 and 150; at MoveSpeed 40, one crossing takes 7.5 s.
        /// </summary>
        private const float LimitX = 150.0f;
        private const float MoveSpeed = 40.0f;
        /// <summary>
        /// When hearts are full, PlusFormat shows the Venus count, for example +3, and MAXFormat is
        /// used when there are no Venus.
        /// </summary>
        private const string PlusFormat = "+{0}";
        private const string MAXFormat = "MAX";
        private const string ColonFormat = ":";

        private RectTransform _rectTrans;
        /// <summary>
        /// Sized 9 with slot 0 left null; slots 1 to 8 are filled by control index.
        /// </summary>
        private TextControl_AutoGen[] _scoreTexts;
        /// <summary>
        /// Five images whose sprites are enabled one per heart.
        /// </summary>
        private ImageControl_AutoGen[] _venus;
        private int _animState;
        private float _animationTime;
        /// <summary>
        /// Direction of the pacing walk; it starts false, so the character first moves left.
        /// </summary>
        private bool _isRight;
        /// <summary>
        /// Set by SetTimerText at five or more hearts; while it is true the timer stops refreshing.
        /// </summary>
        private bool _isMax;

        private StartStep _startStep;
        private bool _isInit;
        /// <summary>
        /// Makes the first PreVisible after a step change skip the review banner call and lets
        /// later ones send it.
        /// </summary>
        private bool _review;

        /// <summary>
        /// Starts at -1, below any heart count passed to SetHeartEnable.
        /// </summary>
        private int _heartCount = -1;
        private float _timerTime = TimerDelay;

        protected override void VVUI_AfterAllControlInit()
        {
            _rectTrans = Lutie.GetComponent<RectTransform>();

            // ColonEnd 8 gives nine slots; i runs from 1 to 8 and picks Controls[5 + 2*i], so slot
            // 1 reads Controls[7] and slot 8 reads Controls[21].
            var ColonEnd = 8;
            _scoreTexts = new TextControl_AutoGen[ColonEnd + 1];
            var i = 1;
            var MagicIndex = 5;
            for (; i < _scoreTexts.Length; i++)
            {
                _scoreTexts[i] = Controls[MagicIndex + 2 * i] as TextControl_AutoGen;
            }

            _venus = new ImageControl_AutoGen[5];
            for (var j = 0; j < _venus.Length; j++)
            {
                // Controls slots 23 to 27 fill _venus[0] to _venus[4].
                _venus[j] = Controls[23 + j] as ImageControl_AutoGen;
            }
        }

        protected override void VVUI_OnDisplay(UI.K.OnDisplay onDisplay)
        {
            // All refresh work happens on PreVisible, before the page is seen.
            if(onDisplay == UI.K.OnDisplay.PreVisible)
            {
                if (_startStep != Starter.GetStartStep())
                {
                    _startStep = Starter.GetStartStep();
                    StartStepChanged();
                }

                // 리뷰 창이 닫힌 이후에 리프레쉬가 된 이후, 해당 배너뷰를 산다.
                if(_review)
                {
                    // StartStepChanged clears _review, so after a step change the first PreVisible
                    // only sets the flag and the next one sends ReviewBannerView.
                    CallToMgr.ReviewBannerView(0);
                }
                else
                {
                    _review = true;                    
                }

                SetScoreText();
                
                // Starting at 2 s makes the first two shown frames both refresh: 2+dt becomes
                // 1+dt, then 1+2dt drops to 2dt. After that the timer refreshes once a second.
                _timerTime = TimerDelay + TimerDelay;
            }
            else if(onDisplay == UI.K.OnDisplay.Invisible)
            {
                // Clearing _isMax lets the timer run again the next time the page shows, since
                // only SetTimerText sets it.
                _isMax = false;
            }
        }

        protected override void VVUI_OnControl(GroupKeys kind, UI.K.OnControl onControl)
        {
            // Only button clicks are handled; the two text keys match but do nothing.
            if (onControl == UI.K.OnControl.ClickButton)
            {
                switch (kind)
                {
                    case GroupKeys.RankingText:break;
                    case GroupKeys.OptionText:break;
                        
                    // 프로모션 배너
                    case GroupKeys.Banner1: CallToMgr.GameBannerClick(1); break;
                    case GroupKeys.Banner2: CallToMgr.GameBannerClick(2); break;
                    case GroupKeys.Banner3: CallToMgr.GameBannerClick(3); break;
                    case GroupKeys.Banner4: CallToMgr.GameBannerClick(4); break;
                    case GroupKeys.Banner5: CallToMgr.GameBannerClick(5); break;

                    // 메뉴 버튼
                    case GroupKeys.AdsButton: CallToMgr.MenuButtonClick(1); break;
                    case GroupKeys.RankingButton: CallToMgr.MenuButtonClick(2); break;
                    case GroupKeys.OptionButton: CallToMgr.MenuButtonClick(3); break;
                    case GroupKeys.CafeButton: CallToMgr.MenuButtonClick(4); break;
                }
            }
        }

        protected override void VVUI_OnUpdate()
        {
            if (State == K.State.Show)
            {
                // 캐릭터 애니메이션
                var dt = UnityEngine.Time.deltaTime;
                _animationTime += dt;
                // The same four-frame cycle as the loading panel: every 0.15 s the sprite advances
                // and leftover time carries over.
                if (_animationTime > AnimationDelay)
                {
                    _animationTime -= AnimationDelay;
                    _animState++;
                    if (_animState > 3)
                    {
                        _animState = 0;
                    }

                    switch (_animState)
                    {
                        case 0: Lutie.SetSprite(LocalSprite.Lutie1); break;
                        case 1: Lutie.SetSprite(LocalSprite.Lutie2); break;
                        case 2: Lutie.SetSprite(LocalSprite.Lutie3); break;
                        case 3: Lutie.SetSprite(LocalSprite.Lutie4); break;
                    }
                }

                // Moving right, passing x > 150 turns back left and resets the rotation. Moving
                // left, passing x < -150 turns right and rotates 180 degrees about Y, which
                // mirrors the image.
                if (_isRight)
                {
                    _rectTrans.anchoredPosition += Vector2.right * MoveSpeed * dt;
                    if (_rectTrans.anchoredPosition.x > LimitX)
                    {
                        _isRight = false;
                        _rectTrans.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                    }
                }
                else
                {
                    _rectTrans.anchoredPosition += Vector2.left * MoveSpeed * dt;
                    if (_rectTrans.anchoredPosition.x < -LimitX)
                    {
                        _isRight = true;
                        _rectTrans.localRotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
                    }
                }

                //하트 타이머
                if (_isMax == false)
                {
                    // Skipped while hearts are full; ResetStarAmount, or hiding the page, clears
                    // _isMax so this resumes.
                    _timerTime += dt;
                    if(_timerTime > TimerDelay)
                    {
                        _timerTime -= TimerDelay;
                        SetTimerText();
                    }
                }
            }
        }

        private void SetTimerText()
        {
            var now = System.DateTime.UtcNow;
            var playerData = UserData.Instance.PlayerDataValue;
            var count = playerData.GetHeart();

            // Five hearts counts as full: the timer text is replaced, all five images are shown,
            // and updates stop until _isMax is cleared.
            _isMax = count >= 5;
            if (_isMax)
            {               
                Minutes.SetText(string.Empty);
                Seconds.SetText(string.Empty);

                // With full hearts the colon slot shows +Venus when Venus is positive, for example
                // +2, and MAX otherwise.
                if (playerData.Venus > 0)
                {
                    Colon.SetText(string.Format(PlusFormat, playerData.Venus));
                }
                else
                {
                    Colon.SetText(MAXFormat);
                }
                
                SetHeartEnable(5);
            }
            else
            {                
                // Remaining time until HeartTime. With 6 min 42 s left, min is 6 and sec is 42,
                // and each is looked up in Number.TimeInts to get its display text.
                var diffTime = playerData.HeartTime - now;
                var min = diffTime.Minutes;
                min = min % 8;
                var sec = diffTime.Seconds;
                Minutes.SetText(Number.TimeInts[min]);
                Seconds.SetText(Number.TimeInts[sec]);
                Colon.SetText(ColonFormat);
                SetHeartEnable(count);
            }
        }

        private void SetHeartEnable(int count)
        {
            var diff = false;
            // The cache and images change only when Common.IsDifference reports a difference. For
            // count 3, images 0 to 2 are enabled and 3 and 4 are disabled.
            Common.IsDifference(_heartCount, count, ref diff);
            if (diff)
            {
                _heartCount = count;
                for (int i = 0; i < _venus.Length; i++)
                {
                    _venus[i].SpriteEnabled = i < count;
                }
            }
        }

        private void StartStepChanged()
        {
            // One-time localization, once the starter reaches Step02_CdnCheck.
            if(_isInit == false && _startStep >= StartStep.Step02_CdnCheck)
            {
                _isInit = true;
                Title.SetText(global::R.Lang.Text(global::T.Lang.UI.MainPage.메인_타이틀));
                RankingText.SetText(global::R.Lang.Text(global::T.Lang.UI.MainPage.랭킹));
                OptionText.SetText(global::R.Lang.Text(global::T.Lang.UI.MainPage.옵션));
                CafeText.SetText(global::R.Lang.Text(global::T.Lang.UI.MainPage.카페));

                // Slots 6 to 8 get the coming-soon text; on iOS that text stays empty.
                var i = 6; //점~
                var comingSoon = string.Empty;
                if (App.Act.Plaform != App.K.Plaform.IOS)
                {
                    comingSoon = global::R.Lang.Text(global::T.Lang.UI.MainPage.준비중입니다);
                }
                for (; i < _scoreTexts.Length; i++)
                {
                    _scoreTexts[i].SetText(comingSoon);
                    // 아틀라스 폰트 떄문에 추가해주었음(아틀라스 폰트는 강제로 설정해줘야함.)
                    _scoreTexts[i].SetAlignment(TextAnchor.MiddleCenter);
                }
            }

            // Reset on every step change, not only the first, which defers the next review banner
            // call by one PreVisible.
            _review = false;
        }

        [UIGroupExternCallAutoGen]
        public void SetScoreText()
        {
            var playerData = UserData.Instance.PlayerDataValue;
            var i = 1; //점~
            var text = string.Empty;
            var textFormat = global::R.Lang.Text(global::T.Lang.UI.MainPage.점수);
            // The loop covers minigames 1 up to End minus 1, so (int)MiniGame.End must be at most
            // 9 to stay inside _scoreTexts. Slots 6 to 8 are overwritten here only if End is above
            // 6.
            int minigameCount = (int)Game.MiniGame.End;

            for (; i < minigameCount; i++)
            {
                // Fills the localized score template with the minigame's localized name and the
                // player's score for that minigame.
                text = string.Format(textFormat, global::R.Lang.Text(global::T.SubId.LangMiniGame.Name, i), playerData.GetMiniGameScore((Game.MiniGame)i));
                _scoreTexts[i].SetText(text);
            }
        }

        [UIGroupExternCallAutoGen]
        public void ResetStarAmount()
        {
            // Clearing the flag makes the next update past TimerDelay re-read the heart count.
            _isMax = false;
        }
    }
}
