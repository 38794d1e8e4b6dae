/*
 * Nickname entry window. The first time the startup step reaches TryCompleteLogin, it fills in its
 * localized labels. A button click validates the typed text locally, then either queues
 * CheckNickname to the manager or shows a warning. SetWarningText, which is also exposed as an
 * extern function, maps an error to a localized message and restarts a timer. VVUI_OnUpdate
 * advances that timer while the group is shown and clears the message after MaxShowTime, or at
 * once when the group is not in the Show state.
 */
using UnityEngine;
using UnityEngine.UI;

using TORTEVIO.UI.Controls;

using System;

namespace TORTEVIO.UI.Group.NicknameWindow
{
    /// <summary> You can arbitrarily modify it. </summary>
    public sealed class NicknameWindow : NicknameWindow_AutoGen
    {
        /// <summary>
        /// How long a warning stays visible, measured against the summed Melvania.Timer.DeltaTime
        /// values.
        /// </summary>
        const float MaxShowTime = 2f;
        float _warningTime = 0f;
        /// <summary>
        /// True while a warning is on screen; only then does VVUI_OnUpdate run the timer.
        /// </summary>
        bool _show = false;

        /// <summary>
        /// The last startup step seen. StartStepChanged runs only when the current step differs,
        /// and _isInit limits label setup to one time.
        /// </summary>
        Melvania.StartStep _startStep = Melvania.StartStep.None;
        bool _isInit = false;

        protected override void VVUI_AfterAllControlInit()
        {
            _warningTime = 0f;
            _show = false;
        }

        protected override void VVUI_OnDisplay( TORTEVIO.UI.K.OnDisplay onDisplay )
        {
            // The startup step is checked only on the PreVisible phase of a display change.
            if (onDisplay == TORTEVIO.UI.K.OnDisplay.PreVisible)
            {
                if (_startStep != Melvania.Starter.GetStartStep())
                {
                    _startStep = Melvania.Starter.GetStartStep();
                    StartStepChanged();
                }
            }
            
        }

        protected override void VVUI_OnControl( GroupKeys kind, TORTEVIO.UI.K.OnControl onControl )
        {
            if (kind == GroupKeys.Button && onControl == TORTEVIO.UI.K.OnControl.ClickButton)
            {            
                var nickname = InputField.TextComponent.text;
                // Local validation happens before any request is queued, so invalid names never
                // reach the manager.
                var err = Melvania.Ask.Common.CheckNickName( nickname );

                if (err == Server.Err.Success)
                {
                    CallToMgr.CheckNickname( nickname );
                }
                else
                {
                    SetWarningText(err);
                }
            }
        }

        protected override void VVUI_OnUpdate()
        {
            if (State == TORTEVIO.UI.Group.K.State.Show)
            {
                if (_show)
                {
                    // Accumulates time until it reaches MaxShowTime. With a step of 0.5, the
                    // warning clears on the fifth update, when the value is 2.0.
                    if (_warningTime < MaxShowTime)
                    {
                        _warningTime += Melvania.Timer.DeltaTime( Melvania.Timer.Type.Default );
                    }
                    else
                    {
                        _show = false;
                        // Subtracts instead of zeroing, so an overshoot is kept (2.1 becomes 0.1).
                        // SetWarningText resets it to 0 for the next warning.
                        _warningTime -= MaxShowTime;
                        Warning.SetText( string.Empty );
                    }
                }
            }
            else
            {
                // Outside the Show state, any visible warning is cleared at once so it does not
                // reappear when the window comes back.
                if (_show)
                {
                    Warning.SetText( string.Empty );
                    _show = false;
                }
            }
        }

        void StartStepChanged()
        {
            if (!_isInit)
            {
                // Compares enum values numerically, which relies on StartStep members being
                // declared in startup order.
                if ((int)_startStep >= (int)Melvania.StartStep.TryCompleteLogin)
                {
                    _isInit = true;

                    Title.SetText( global::R.Lang.Text( global::T.Lang.UI.NicknameWindow.닉네임_타이틀 ) );
                    BtnText.SetText( global::R.Lang.Text( global::T.Lang.UI.NicknameWindow.닉네임_생성 ) );
                    Message.SetText( global::R.Lang.Text( global::T.Lang.UI.NicknameWindow.닉네임_생성_규칙 ) );

                    InputField.SetPlaceholderText( global::R.Lang.Text( global::T.Lang.UI.NicknameWindow.닉네임을_입력해주세요 ) );
                    Warning.SetText( string.Empty );
                }
            }
        }

        /// <summary>
        /// The base class binds this method as Action&lt;Server.Err&gt; under the name
        /// SetWarningText, so its signature must stay a single Server.Err parameter returning void.
        /// </summary>
        [TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen( new object[] { Server.Err.TooShortNickName }, new object[] { Server.Err.TooLongNickName } )]
        public void SetWarningText(Server.Err err)
        {
            switch (err)
            {
                case Server.Err.TooShortNickName:
                    Warning.SetText( global::R.Lang.Text( global::T.Lang.UI.CheckNickName.이름이_너무_짧습니다 ) );
                    break;

                case Server.Err.TooLongNickName:
                    Warning.SetText( global::R.Lang.Text( global::T.Lang.UI.CheckNickName.이름이_너무_깁니다 ) );
                    break;

                case Server.Err.InvalidNickName:
                    Warning.SetText( global::R.Lang.Text( global::T.Lang.UI.CheckNickName.사용할_수_없는_이름입니다 ) );
                    break;

                case Server.Err.AlreadyUseNickName:
                    Warning.SetText( global::R.Lang.Text( global::T.Lang.UI.CheckNickName.이미_생성된_이름입니다 ) );
                    break;

                // Any other value, Success included, shows the generic unknown-error text.
                default:
                    Warning.SetText( global::R.Lang.Text( global::T.Lang.UI.AlertMessage.알_수_없는_오류가_발생했습니다 ) );
                    break;
            }
            // Every call restarts the display timer, even when a warning is already showing.
            _show = true;
            _warningTime = 0f;           
        }
    }
}
