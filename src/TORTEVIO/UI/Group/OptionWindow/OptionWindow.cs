/*
 * Options window. On each PreVisible it reloads the BGM and SFX flags through
 * Api.Query.OptionValue and refreshes the logout/link button. The first time the startup step
 * reaches TryCompleteLogin, it also sets the localized labels. Button clicks go to the manager
 * through CallToMgr: the close button passes true, and menu buttons pass codes 1 to 6 (BGM, SFX,
 * bug report, message, flag change, logout). The sound buttons flip local flags and relabel at
 * once; the next display overwrites those flags with the queried option values.
 */
using UnityEngine;
using UnityEngine.UI;

using TORTEVIO.UI.Controls;


namespace TORTEVIO.UI.Group.OptionWindow
{
    /// <summary> You can arbitrarily modify it. </summary>
    public sealed class OptionWindow : OptionWindow_AutoGen
    {
        /// <summary>
        /// Fixed status labels for the sound toggles. Unlike the other labels, they are not looked
        /// up through R.Lang.
        /// </summary>
        const string OnFormat = "ON";
        const string OffFormat = "OFF";

        /// <summary>
        /// Local copies of the sound options, which GetSoundInfo overwrites on every PreVisible.
        /// </summary>
        bool _isBGM = false;
        bool _isSFX = false;

        /// <summary>
        /// The last startup step seen, together with a one-time flag, so labels are set once the
        /// step reaches TryCompleteLogin.
        /// </summary>
        Melvania.StartStep _startStep = Melvania.StartStep.None;
        bool _isInit = false;

        protected override void VVUI_AfterAllControlInit()
        {
           
        }

        protected override void VVUI_OnDisplay( TORTEVIO.UI.K.OnDisplay onDisplay )
        {
            if (onDisplay == TORTEVIO.UI.K.OnDisplay.PreVisible)
            {
                // Sound flags and the logout button are refreshed on every PreVisible, not only
                // the first one.
                GetSoundInfo();
                SetLogoutBtn();

                if(_startStep != Melvania.Starter.GetStartStep())
                {
                    _startStep = Melvania.Starter.GetStartStep();
                    StartStepChanged();
                }
            }
        }

        protected override void VVUI_OnControl( GroupKeys kind, TORTEVIO.UI.K.OnControl onControl )
        {
            if (onControl == TORTEVIO.UI.K.OnControl.ClickButton)
            {
                switch (kind)
                {
                    case GroupKeys.CloseButton:
                    {
                        CallToMgr.OptionCloseButtonClick(true);
                        break;
                    }
                    case GroupKeys.BGMButton:
                    {
                        // Only the local flag and label change here. If the queried option is
                        // unchanged by the time the window is next shown, GetSoundInfo restores
                        // the old state.
                        _isBGM = !_isBGM;
                        CallToMgr.OptionMenuButtonClick(1);
                        SetSoundText();
                        break;
                    }
                    case GroupKeys.SFXButton:
                    {
                        _isSFX = !_isSFX;
                        CallToMgr.OptionMenuButtonClick(2);
                        SetSoundText();
                        break;
                    }
                    case GroupKeys.BugReportButton:
                    {
                        CallToMgr.OptionMenuButtonClick(3);
                        break;
                    }
                    case GroupKeys.SendMsgButton:
                    {
                        CallToMgr.OptionMenuButtonClick(4);
                        break;
                    }
                    case GroupKeys.ChangeFlagButton:
                    {
                        CallToMgr.OptionMenuButtonClick(5);
                        break;
                    }
                    case GroupKeys.LogoutButton:
                    {
                        // Code 6 is sent whether the button currently shows the link label or the
                        // logout label; SetLogoutBtn changes only its look.
                        CallToMgr.OptionMenuButtonClick(6);
                        break;
                    }
                }
            }
        }

        protected override void VVUI_OnUpdate()
        {

        }

        void StartStepChanged()
        {
            if (!_isInit)
            {
                // Compares StartStep values numerically, so this relies on the enum's declaration
                // order.
                if ((int)_startStep >= (int)Melvania.StartStep.TryCompleteLogin)
                {
                    _isInit = true;

                    Title.SetText( global::R.Lang.Text( global::T.Lang.UI.MainPage.옵션 ) );
                    BGMText.SetText( global::R.Lang.Text( global::T.Lang.UI.OptionWindow.배경음 ) );
                    SFXText.SetText( global::R.Lang.Text( global::T.Lang.UI.OptionWindow.효과음 ) );
                    BugReportText.SetText( global::R.Lang.Text( global::T.Lang.UI.OptionWindow.버그제보 ) );
                    ChangeFlagText.SetText( global::R.Lang.Text( global::T.Lang.UI.OptionWindow.국기교체 ) );
                    SendMsgText.SetText( global::R.Lang.Text( global::T.Lang.UI.OptionWindow.문의하기 ) );

                    SetLogoutBtn();
                    SetSoundText();
                }
            }
        }

        /// <summary>
        /// Carries the attribute that generated bases scan for when registering extern functions,
        /// so it can be invoked by name as well as on display.
        /// </summary>
        [TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
        public void SetLogoutBtn()
        {
            // Guest users see the account-link sprite and label; everyone else sees logout.
            if (Melvania.Game.F.IsGuestMode(UserData.Instance.PlayerDataValue.UserState))
            {
                LogoutButton.SetSprite( LocalSprite.OptionButtonLink );
                LogoutText.SetText( global::R.Lang.Text( global::T.Lang.UI.OptionWindow.계정연동 ) );
            }
            else
            {
                LogoutButton.SetSprite( LocalSprite.OptionButtonLogout );
                LogoutText.SetText( global::R.Lang.Text( global::T.Lang.UI.OptionWindow.로그아웃 ) );
            }
        }

        [TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
        public void GetSoundInfo()
        {
            // Reads the current stored values, replacing any local toggles made since the last
            // display.
            _isBGM = Api.Query.OptionValue( TORTEVIO.Option.OptionType.BGM );
            _isSFX = Api.Query.OptionValue( TORTEVIO.Option.OptionType.SFX );
            SetSoundText();
        }

        /// <summary>
        /// Writes ON or OFF for each flag; it is called after every change to either flag.
        /// </summary>
        void SetSoundText()
        {
            BGMOnOff.SetText(_isBGM ? OnFormat : OffFormat);
            SFXOnOff.SetText(_isSFX ? OnFormat : OffFormat);
        }
    }
}
