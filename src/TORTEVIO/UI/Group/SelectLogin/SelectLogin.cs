/*
 * Drives the login screen. Once the language step is reached, it sets the platform-specific logo
 * and button texts. On every show it picks the layout from the startup step. Login and guest
 * clicks both go to CallToMgr.LoginButtonClick and differ only in IsGuest.
 */
using UnityEngine;
using TORTEVIO.App;

namespace TORTEVIO.UI.Group.SelectLogin
{
    /// <summary>그룹의 이벤트 루틴</summary>
    public sealed class SelectLogin : SelectLogin_AutoGen
    {
        /// <summary>
        /// Set once the labels are filled and never reset.
        /// </summary>
        bool _isInit;
        global::Melvania.StartStep _startStep;

        protected override void VVUI_AfterAllControlInit()
        {
       
        }

        protected override void VVUI_OnDisplay(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            switch (onDisplay)
            {
                case TORTEVIO.UI.K.OnDisplay.PreVisible:
                    if (_startStep != Melvania.Starter.GetStartStep())
                    {
                        _startStep = Melvania.Starter.GetStartStep();
                        StartStepChanged();
                    }
                    // Runs on every show, not only when the step changed, so the layout always
                    // follows the current step.
                    SetTitle(Melvania.Starter.GetStartStep());
                    break;
            }
        }

        protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl)
        {
            if (onControl == TORTEVIO.UI.K.OnControl.ClickButton)
            {
                switch (kind)
                {
                    case GroupKeys.LoginButton: CallToMgr.LoginButtonClick(false); break;
                    case GroupKeys.GuestButton: CallToMgr.LoginButtonClick(true); break;
                    case GroupKeys.CloseButton: CallToMgr.CloseButtonClick(0); break;
                }

            }
        }

        protected override void VVUI_OnUpdate()
        {
        }

     
        void StartStepChanged()
        {
            // One-time setup. It needs the language step for the texts, and the texts stay fixed
            // once set.
            if (_isInit == false && _startStep >= global::Melvania.StartStep.S002_Lang)
            {
                _isInit = true;
                SetTitle(_startStep);

                // Any platform other than Android gets the iOS logo and text.
                if (TORTEVIO.App.Act.Plaform == global::TORTEVIO.App.K.Plaform.Android)
                {
                    CALogo.SetSprite(LocalSprite.StartLoginAndroid);
                    LoginBtnText.SetText(global::R.Lang.Text(global::T.Lang.UI.SelectLogin.구글_계정으로_로그인));
                }
                else
                {
                    CALogo.SetSprite(LocalSprite.StartLoginIOS);
                    LoginBtnText.SetText(global::R.Lang.Text(global::T.Lang.UI.SelectLogin.게임센터_계정으로_로그인));
                }
                GuestBtnText.SetText(global::R.Lang.Text(global::T.Lang.UI.SelectLogin.게스트));
            }
        }




        void SetTitle(global::Melvania.StartStep startStep)
        {
            // Before the user-data step: the login title, the guest button shown, close hidden and
            // the login button at TopPos. From that step on: the other title, close shown, guest
            // hidden and the login button at CenterPos.
            bool isStart = startStep < global::Melvania.StartStep.S010_UserData;

            Title.SetText(global::R.Lang.Text((isStart) ? global::T.Lang.UI.SelectLogin.로그인 : global::T.Lang.UI.SelectLogin.성공_실패_경고));
            CloseButton.gameObject.SetActive(!isStart);
            GuestButton.gameObject.SetActive(isStart);
            LoginButton.RectTransform.anchoredPosition = (isStart) ? TopPos.RectTransform.anchoredPosition : CenterPos.RectTransform.anchoredPosition;
        }
    }
}
