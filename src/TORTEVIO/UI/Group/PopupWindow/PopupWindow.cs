/*
 * Shows a modal popup whose text and buttons depend on the popup type read from
 * G.Game.FocusPopupType, and reports the user's choice through CallToMgr. On each PreVisible
 * display, SetMessage stores the type and picks the message and the Ilenoar image, and then
 * SetButton shows either a single OK button or a Confirm/Cancel pair. Title and button captions
 * are localized once, the first time the start step reaches 2 or more. OK, Confirm and Cancel
 * clicks, and Escape on Editor, Android and iOS, all end in CallToMgr.PopupOKButton or
 * PopupCancelButton with the stored type as an int.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TORTEVIO.UI.Group.PopupWindow
{
    public sealed class PopupWindow : PopupWindow_AutoGen
    {
        /// <summary>
        /// Refreshed on every PreVisible by SetMessage. Clicks and Escape send this value, so they
        /// report the type shown when the popup last became visible, not any later FocusPopupType.
        /// </summary>
        private TORTEVIO.Game.PopupType _popupType;
        /// <summary>
        /// Stays false on any platform other than the three listed in VVUI_AfterAllControlInit, so
        /// Escape is ignored there.
        /// </summary>
        private bool _canEscape = false;
        /// <summary>
        /// Last start step seen on PreVisible; a differing value triggers StartStepChanged.
        /// </summary>
        private Melvania.StartStep _startStep;
        /// <summary>
        /// Set once the captions are localized, so StartStepChanged does that work at most once per
        /// instance.
        /// </summary>
        private bool _isInit = false;
        public PopupWindow()
        {
        }
        /// <summary>
        /// Runs once after the controls exist; only Editor, Android and IOS turn on Escape
        /// handling.
        /// </summary>
        protected override void VVUI_AfterAllControlInit()
        {
            switch (TORTEVIO.App.Act.Plaform)
            {
                case TORTEVIO.App.K.Plaform.Editor:
                case TORTEVIO.App.K.Plaform.Android:
                case TORTEVIO.App.K.Plaform.IOS:
                    _canEscape = true;
                    break;
            }
        }

        protected override void VVUI_OnDisplay(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            if (onDisplay == TORTEVIO.UI.K.OnDisplay.PreVisible)
            {
                // SetMessage must run first because it stores _popupType, which SetButton reads
                // through IsYesNoWindow to choose the button layout.
                SetMessage();
                SetButton();

                // The step is checked on every PreVisible because captions can only be set once
                // the start step reaches 2. A popup shown earlier than that retries on its next
                // display.
                if(_startStep != Melvania.Starter.GetStartStep())
                {
                    _startStep = Melvania.Starter.GetStartStep();
                    StartStepChanged();
                }
            }
        }

        protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl)
        {
            if (onControl == TORTEVIO.UI.K.OnControl.ClickButton)
            {
                switch (kind)
                {
                    // Confirm (yes/no layout) and OK (single-button layout) report the same OK
                    // result.
                    case GroupKeys.ConfirmButton:
                    case GroupKeys.OKButton:
                        CallToMgr.PopupOKButton((int)_popupType);
                        break;

                    case GroupKeys.CancelButton:
                        CallToMgr.PopupCancelButton((int)_popupType);
                        break;
                }
            }
        }

        protected override void VVUI_OnUpdate()
        {
            /// Update 가 호출되는 시점과 SetSprite가 호출되는 시점이 다르므로, 안전을 위해 표시상태를 확인한다.
            if (State == TORTEVIO.UI.Group.K.State.Show && _canEscape && UnityEngine.Input.GetKeyDown(KeyCode.Escape))
            {
                ActionEscape();
            }
        }

        /// <summary>
        /// Escape is ignored while the start step is below 10. Otherwise it answers as Cancel for
        /// yes/no popups and as OK for single-button popups, so a message-only popup closes the
        /// same way its OK button would.
        /// </summary>
        private void ActionEscape()
        {
            if ((int)global::Melvania.Starter.GetStartStep() < 10)
            {
                return;
            }

            if (IsYesNoWindow())
                CallToMgr.PopupCancelButton((int)_popupType);
            else
                CallToMgr.PopupOKButton((int)_popupType);
        }

        private void StartStepChanged()
        {
            if(_isInit == false)
            {
                // Below step 2 nothing is set and _isInit stays false, so the next step change
                // tries again.
                if((int)_startStep >= 2)
                {
                    _isInit = true;

                    Title.SetText(global::R.Lang.Text(global::T.Lang.UI.PopupWindow.알림_타이틀));

                    // One localized OK string serves both the OK and the Confirm buttons.
                    string OKText = global::R.Lang.Text(global::T.Lang.UI.PopupWindow.확인);
                    OKBtnText.SetText(OKText);
                    ConfirmBtnText.SetText(OKText);
                    CancelText.SetText(global::R.Lang.Text(global::T.Lang.UI.PopupWindow.취소));
                }
            }
        }

        /// <summary>
        /// Exactly five popup types use the Confirm/Cancel layout. Every other type, including ones
        /// that fall to the default message, uses the single OK button.
        /// </summary>
        private bool IsYesNoWindow()
        {
            switch(_popupType)
            {
                case TORTEVIO.Game.PopupType.InternetState:
                case TORTEVIO.Game.PopupType.Logout:
                case TORTEVIO.Game.PopupType.ExitGame:
                case TORTEVIO.Game.PopupType.ViewVenusAds:
                case TORTEVIO.Game.PopupType.GameReview:
                    return true;
            }

            return false;
        }

        private void SetMessage()
        {
            // Any type without its own case falls to the default generic error message at the end
            // of the switch.
            _popupType = G.Game.FocusPopupType;
            bool isVenusAds = false;

            string message = string.Empty;
            switch (_popupType)
            {
                case TORTEVIO.Game.PopupType.InvalidAccessToken:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.접속정보가_유효하지않습니다);
                    break;

                case TORTEVIO.Game.PopupType.DisconnnectWithServer:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.서버와_연결이_끊어졌습니다);
                    break;

                case TORTEVIO.Game.PopupType.ServerInspect:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.현재_서버_점검_중_입니다);
                    // The inspection window is appended only when both the begin and end times
                    // differ from C.Time.BeginTime; otherwise only the plain message is shown.
                    if(global::UI.G.BeginServerInspect != global::C.Time.BeginTime && global::UI.G.EndServerInspect != global::C.Time.BeginTime)
                    {
                        // G.UtcDiff is added to both times before formatting, shifting them by the
                        // same offset.
                        DateTime begin = global::UI.G.BeginServerInspect + G.UtcDiff;
                        DateTime end = global::UI.G.EndServerInspect + G.UtcDiff;
                        // Each part is zero-padded to two digits after two line breaks. For
                        // example, a begin of 3:05 and an end of 14:30 give "03:05 ~ 14:30".
                        message += string.Format("\n\n{0:D2}:{1:D2} ~ {2:D2}:{3:D2}", begin.Hour, begin.Minute, end.Hour, end.Minute);
                    }
                    break;

                case TORTEVIO.Game.PopupType.RetryConnecting:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.서버와_연결을_재시도합니다);
                    break;

                case TORTEVIO.Game.PopupType.InternetState:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.데이터_또는_와이파이_연결을_확인해주세요);
                    break;

                case TORTEVIO.Game.PopupType.Logout:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.로그아웃_하시겠습니까);
                    break;

                case TORTEVIO.Game.PopupType.ExitGame:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.게임을_종료하시겠습니까);
                    break;

                case TORTEVIO.Game.PopupType.UpdateApplication:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.어플리케이션을_업데이트_해주세요);
                    break;

                case TORTEVIO.Game.PopupType.NotEnoughVenus:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.샛별이_부족합니다);
                    break;

                case TORTEVIO.Game.PopupType.FullVenus:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.샛별이_최대치입니다);
                    break;

                case TORTEVIO.Game.PopupType.ViewVenusAds:
                    isVenusAds = true;
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.광고를_보고_샛별을_받으시겠습니까);
                    break;

                case TORTEVIO.Game.PopupType.UnableToViewAds:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.광고가_충전되지_않았습니다);
                    break;

                case TORTEVIO.Game.PopupType.UnableToRanking:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.랭킹_정보를_가져올_수_없습니다);
                    break;

                case TORTEVIO.Game.PopupType.InvalidReqValue:
                // Both invalid-request types share one message.
                case TORTEVIO.Game.PopupType.InvalidMiniGameResult:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.요청_데이터가_유효하지_않습니다);
                    break;

                case TORTEVIO.Game.PopupType.LoginAgain:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.로그인을_다시_시도하십시오);
                    break;

                case TORTEVIO.Game.PopupType.InvalidLoginInfo:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.게임_접속_환경이_변경되었습니다);
                    break;

                case TORTEVIO.Game.PopupType.BlockAccount:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.게임을_이용할_수_없는_계정입니다);
                    break;

                case TORTEVIO.Game.PopupType.MustCloseGame:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.게임을_종료해_주세요);
                    break;

                case TORTEVIO.Game.PopupType.AlertGuest:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.게스트_로그인_시_랭킹에_등록_되지_않습니다);
                    break;

                case TORTEVIO.Game.PopupType.AlreadyLinkedAccount:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.이미_연동된_계정입니다);
                    break;

                case TORTEVIO.Game.PopupType.LinkComplete:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.연동이_완료되었습니다);
                    break;

                case TORTEVIO.Game.PopupType.AlreadyLinkNow:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.연동이_완료된_계정입니다);
                    break;

                case TORTEVIO.Game.PopupType.PurchaseComplete:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.구입이_완료되었습니다);
                    break;

                case TORTEVIO.Game.PopupType.PurchaseFailed:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.구입에_실패했습니다);
                    break;

                case TORTEVIO.Game.PopupType.GameReview:
                    // Only ViewVenusAds and GameReview turn the Ilenoar image on; every other type hides it.
                    isVenusAds = true;
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.게임을_재밌게_즐기셨나요);
                    break;

                default:
                    message = global::R.Lang.Text(global::T.Lang.UI.AlertMessage.알_수_없는_오류가_발생했습니다);
                    break;
            }

            // The sprite is written only when its state has to change.
            if(isVenusAds != Ilenoar.SpriteEnabled)
            {
                Ilenoar.SpriteEnabled = isVenusAds;
            }

            Message.SetText(message);
        }

        /// <summary>
        /// Only Confirm's state is checked, and Cancel is switched together with it, so the pair is
        /// kept in step; nothing in this class toggles Cancel on its own.
        /// </summary>
        private void SetButton()
        {
            if(IsYesNoWindow())
            {
                if (OKButton.gameObject.activeSelf)
                {
                    OKButton.gameObject.SetActive(false);
                }

                if(ConfirmButton.gameObject.activeSelf == false)
                {
                    ConfirmButton.gameObject.SetActive(true);
                    CancelButton.gameObject.SetActive(true);
                }
            }
            else
            {
                if (OKButton.gameObject.activeSelf == false)
                {
                    OKButton.gameObject.SetActive(true);
                }

                if (ConfirmButton.gameObject.activeSelf)
                {
                    ConfirmButton.gameObject.SetActive(false);
                    CancelButton.gameObject.SetActive(false);
                }
            }
        }
    }
}
