/*
 * Drives the pause window. Each time the window is about to become visible, it refreshes the start
 * step and sets the title and button labels the first time the step reaches S2_1000_Started. It
 * shows the remaining-pause counter panel only while the focused mini-game is Mine, Catch or
 * Runner. Clicking Continue or MainMenu queues a PauseMenuButtonClick into the manager's frame
 * buffer, with isExit set to false or true. CallToMgrInner declares a struct with the same isExit
 * field as that call's argument.
 */
using System;
using TORTEVIO.UI.K;

using R = global::R;
using TORTEVIO.Game;


// ReSharper disable once CheckNamespace
namespace TORTEVIO.UI.Group.PauseWindow
{
    public class CallToMgrInner
    {
        public CallToMgrInner() { }            
        public struct PauseMenuButtonClick
        {
            public bool isExit;
        }
    }

    public sealed class CallToMgr
    {
        public CallToMgr() { }
        public static void PauseMenuButtonClick(bool isExit)
        {
            var uiMgr = IUIVVMgr.GetMgr();
            // Chooses the buffer by frame parity. For example, frame 20 gives 21 % 2 = 1.
            var curIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var fromGroup = uiMgr.FromGroups[curIndex];
            fromGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.PauseWindow), 0);
            fromGroup.AddExternCall(isExit);
        }
    }


    public sealed class PauseWindow : PauseWindow_AutoGen
    {
        /// <summary>
        /// The mini-games for which the counter panel is shown. IsLimitShowGame checks whether the
        /// focused game is in this array.
        /// </summary>
        private static readonly MiniGame[] LimitShowGames =
        {
            MiniGame.Mine,
            MiniGame.Catch,
            MiniGame.Runner
        };


        /// <summary>
        /// _startStep holds the last step seen, so StartStepChanged runs only when the step
        /// differs. _isInit keeps the labels from being set a second time.
        /// </summary>
        private Melvania.StartStep _startStep;
        private bool _isInit;

        protected override void VVUI_AfterAllControlInit()
        {
           
        }

        /// <summary>
        /// Only PreVisible is handled; any other display event passes through the switch with no
        /// effect.
        /// </summary>
        protected override void VVUI_OnDisplay(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            switch (onDisplay)
            {    
                case TORTEVIO.UI.K.OnDisplay.PreVisible:
                {
                    if (_startStep != Melvania.Starter.GetStartStep())
                    {
                        _startStep = Melvania.Starter.GetStartStep();
                        StartStepChanged();
                    }

                    if (IsLimitShowGame())
                    {
                        // activeSelf is checked first, so SetActive is called only when the
                        // panel's state actually changes.
                        if (!MessagePanel.gameObject.activeSelf)
                        {
                            MessagePanel.gameObject.SetActive(true);
                        }
                        SetLimitCount();
                    }
                    else
                    {
                        if (MessagePanel.gameObject.activeSelf)
                        {
                            MessagePanel.gameObject.SetActive(false);
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// A linear search over the array. The found index only distinguishes a match from the
        /// starting value of -1, so any match returns true.
        /// </summary>
        private bool IsLimitShowGame()
        {
            var iGame = -1;
            for (var i = 0; i < LimitShowGames.Length; ++i)
            {
                if (G.Game.FocusGameType == LimitShowGames[i])
                {
                    iGame = i;
                    break;
                }
            }
            if (iGame == -1)
            {
                return false;
            }
            return true;
        }
        private void SetLimitCount()
        {
            // The remaining count is 3 minus G.PauseCount. For example, with PauseCount 1 the
            // format string receives 2.
            var l = 3 - G.PauseCount;
            LimitCount.SetText( string.Format(global::R.Lang.Text(global::T.Lang.UI.PauseWindow.일시정지_횟수) , l));
        }

        protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl)
        {
            switch (onControl)
            {    
                case TORTEVIO.UI.K.OnControl.ClickButton:

                    // Continue sends isExit false and MainMenu sends true. Clicks on any other key
                    // send nothing.
                    if (kind == GroupKeys.Continue)
                    {
                        CallToMgr.PauseMenuButtonClick(false);
                    }
                    else if (kind == GroupKeys.MainMenu)
                    {
                        CallToMgr.PauseMenuButtonClick(true);
                    }

                    break;
            }
        }

        protected override void VVUI_OnUpdate()
        {
      
        }

        void StartStepChanged()
        {
            // This relies on the order of the step values. The labels are set the first time a
            // step at or past S2_1000_Started is seen, and never again.
            if (_isInit == false && _startStep >= Melvania.StartStep.S2_1000_Started)
            {
                _isInit = true;
                Title.SetText(global::R.Lang.Text(global::T.Lang.UI.PauseWindow.일시정지));
                ContinueBtnText.SetText(global::R.Lang.Text(global::T.Lang.UI.PauseWindow.계속하기));
                MainMenuBtnText.SetText(global::R.Lang.Text(global::T.Lang.UI.PauseWindow.메인메뉴));
            }
        }
    }
}
