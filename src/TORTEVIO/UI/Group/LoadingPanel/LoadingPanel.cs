/*
 * Drives the loading screen each frame. VVUI_OnUpdate watches the starter's step and runs
 * StartStepChanged on each change. That method localizes the title and login art once the step
 * reaches Step02_CdnCheck, and switches to the touch prompt at Step10_WaitLoadingPanelToInGame.
 * While the panel is shown, it spins the ground, cycles four character sprites and, once complete,
 * pulses the prompt's alpha. Until completion the bar advances toward the starter's percent; at
 * Step10 a tap on the background sends LoadingComplete, and the extern call SetReLogin puts the
 * panel back into loading mode.
 */
using UnityEngine;
using TORTEVIO.VVAttribute.T;
using R;
using S;
using T;
using Melvania;
using Utl;
using TORTEVIO.App;

namespace TORTEVIO.UI.Group.LoadingPanel
{
    public sealed class LoadingPanel : LoadingPanel_AutoGen
    {
        /// <summary>
        /// Seconds each character frame stays up; the four frames make a 0.6 s loop.
        /// </summary>
        private const float AnimationDelay = 0.15f;
        /// <summary>
        /// Degrees per second the ground turns, so one full turn takes 30 s.
        /// </summary>
        private const float RotateSpeed = 12.0f;
        /// <summary>
        /// Length in seconds of one prompt alpha cycle.
        /// </summary>
        private const float Duration = 2.0f;
        /// <summary>
        /// Bar fill per second as a 0..1 fraction; filling from 0 with no cap takes about 1.33 s.
        /// </summary>
        private const float SliderSpeed = 0.75f;

        private RectTransform _ground;
        /// <summary>
        /// Index 0..3 of the character sprite currently shown.
        /// </summary>
        private int _animState;
        private float _animationTime;
        private float _zRotate;
        private float _loadingValue;
        private float _time;
        private GameObjectEvents _gameObjectEvents;
        /// <summary>
        /// Set by LogInSuccess and cleared by SetReLogin; while it is true the alpha pulse runs and
        /// the bar stops updating.
        /// </summary>
        private bool _complete;

        /// <summary>
        /// Last step read from Starter, compared on each update to detect a change.
        /// </summary>
        private StartStep _startStep;
        /// <summary>
        /// Guards the one-time setup in StartStepChanged.
        /// </summary>
        private bool _isInit;
        private bool _buttonInit = true;

        protected override void VVUI_AfterAllControlInit()
        {

        }

        protected override void VVUI_OnDisplay(UI.K.OnDisplay onDisplay)
        {

        }

        private void StartStepChanged()
        {
            // The setup runs once, on the first change that reaches Step02_CdnCheck or later;
            // later changes skip it.
            if (_isInit == false && _startStep >= StartStep.Step02_CdnCheck)
            {
                _isInit = true;

                // Any language other than KR gets the English logo text.
                if (LocalDisk.Instance.OptionValue.SupportLanguge != Option.SupportLanguge.KR)
                {
                    Title.SetSprite(LocalSprite.StartLogoTextEng);
                }
                
                if(App.Act.Plaform == App.K.Plaform.Android)
                {
                    CALogo.SetSprite(LocalSprite.StartLoginAndroid);
                    LoginBtnText.SetText(global::R.Lang.Text(global::T.Lang.UI.LoadingPanel.구글_계정으로_로그인));
                }
                else
                {
                    CALogo.SetSprite(LocalSprite.StartLoginIOS);
                    LoginBtnText.SetText(global::R.Lang.Text(global::T.Lang.UI.LoadingPanel.게임센터_계정으로_로그인));
                }

                // The prompt stays hidden until LogInSuccess enables it.
                LoadComplete.SetEnable(false);

                LoginButton.gameObject.SetActive(false);
            }

            // This is checked on every step change, not only the first, so reaching Step10 on a
            // later change still switches to the touch prompt.
            if(Starter.GetStartStep() == StartStep.Step10_WaitLoadingPanelToInGame)
            {
                LogInSuccess();
            }
        }

        protected override void VVUI_OnControl(GroupKeys kind, UI.K.OnControl onControl)
        {
            switch (kind)
            {
                case GroupKeys.BgPanel:
                    {
                        // onControl is not checked, so any control event from BgPanel counts, but
                        // LoadingComplete is sent only while the starter waits at Step10.
                        if(Starter.GetStartStep() == StartStep.Step10_WaitLoadingPanelToInGame)
                        {
                            CallToMgr.LoadingComplete(0);
                        }
                    }
                    break;
                case GroupKeys.LoginButton:
                    break;
            }
        }

        [UIGroupExternCallAutoGen(new object[] { Duration })]
        public void Aaa(float a)
        {

        }

        [UIGroupExternCallAutoGen(new object[] { Duration })]
        public void bbb(float a)
        {

        }

        protected override void VVUI_OnUpdate()
        {
            // Comparing with the cached step makes StartStepChanged run once per change rather
            // than on every frame.
            if(_startStep != Starter.GetStartStep())
            {
                _startStep = Starter.GetStartStep();
                StartStepChanged();
            }

            // The animation runs only while the group is shown; the progress update below runs
            // regardless of State.
            if (State == K.State.Show)
            {
                // 캐릭터 애니메이션
                var dt = UnityEngine.Time.deltaTime; 
                _animationTime += dt;
                _zRotate -= dt * RotateSpeed;
                // Wrapping keeps the angle within -360..0 so it never grows without bound; -361
                // becomes -1.
                if (_zRotate < -360.0f)
                {
                    _zRotate += 360.0f;
                }

                // The RectTransform is fetched on first use and then cached.
                if (_ground == null)
                {
                    _ground = Ground.GetComponent<RectTransform>();
                }
                _ground.localRotation = Quaternion.Euler(0.0f, 0.0f, _zRotate);

                // Subtracting the delay instead of zeroing keeps the leftover time, so with 0.16 s
                // accumulated the next frame starts from 0.01 s.
                if (_animationTime > AnimationDelay)
                {
                    _animationTime -= AnimationDelay;
                    _animState++;
                    // Wraps 3 back to 0, so the sprites cycle Lutie1, Lutie2, Lutie3, Lutie4,
                    // Lutie1.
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

                // LoadingComplete Alpha
                if(_complete == true)
                {
                    TextAlpha();
                }
            }


            // The bar stops once loading is complete or the step is Step10, and it keeps its last
            // value.
            if (_complete == false && Starter.GetStartStep() != StartStep.Step10_WaitLoadingPanelToInGame)
            { 
                // float 사용시 값 무시당해서 문자열로 처리.
                UpdateLoadingProcess();
            }
        }

        private void TextAlpha()
        {
            var color = LoadComplete.GetColor();

            // _time grows by the frame time until it reaches Duration; on that frame it drops by 2
            // s without adding time, so it cycles through 0..2.
            if (_time < Duration)
            {
                _time += Timer.DeltaTime(Timer.Type.Default);
            }
            else
            {
                _time -= Duration;
            }
            
            // Alpha is 0.5 plus whatever F.Alpha returns for the position within the 2 s cycle,
            // with 0.5 passed as its third argument.
            color.a = 0.5f + Melvania.Game.F.Alpha(_time, Duration, 0.5f);
            LoadComplete.SetColor(color);
        }

        private void UpdateLoadingProcess()
        {
            // 현재 상태 체크            
            _loadingValue += SliderSpeed * Timer.DeltaTime(Timer.Type.Default);

            // 현재 시작가능한 스타팅 퍼센트(초과하지 않도록 고정)
            _loadingValue = System.Math.Min(_loadingValue, Melvania.Starter.GetCurrentPercent());
            LoadingBar.SetSliderValue(_loadingValue);
            // The cast truncates: a bar value of 0.437 gives Percent 43.
            int Percent = (int)(_loadingValue * 100.0f);

            // At 100 or above the label keeps the last text written below 100.
            if (Percent < 100)
            {
                LoadingPercent.SetText(string.Format("{0}%", Percent));
            }
        }

        private void LogInSuccess()
        {
            // Hides the bar and login button and shows the touch prompt; setting _complete starts
            // the alpha pulse and stops bar updates.
            LoginButton.gameObject.SetActive(false);
            LoadingBar.gameObject.SetActive(false);
            LoadComplete.SetText(global::R.Lang.Text(global::T.Lang.UI.Common.화면을_터치해_주세요)/*"Please, touch your screen."*/);
            LoadComplete.SetEnable(true);
            _complete = true;
        }

        [UIGroupExternCallAutoGen]
        public void SetReLogin()
        {
            // Undoes LogInSuccess: the bar returns, the prompt is hidden with its alpha reset to
            // C.Ui.Alpha1, and clearing _complete lets UpdateLoadingProcess resume from the bar's
            // kept value.
            LoginButton.gameObject.SetActive(false);
            LoadingBar.gameObject.SetActive(true);
            LoadComplete.SetEnable(false);
            LoadComplete.SetColor(global::C.Ui.Alpha1);
            _complete = false;
        }
    }
}
