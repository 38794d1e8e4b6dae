/*
 * Routes UI actions and minigame events to screen changes, server requests and local saves. Each
 * UI group reports through a typed CalledFrom… override. Most handlers post an EnableButton event,
 * show or hide groups, and set shared state on G (focus game, focus popup, start and purchase
 * flags) that later handlers read. Server work goes through Server.Instance.AddPacket with a
 * callback that turns a null response into Server.Err.Unknown and maps the result to a screen or a
 * PopupWindow type. A game runs in order: GameBannerClick picks it, GameStartButtonClick gets a
 * key, ShowMinigame plays the start overlay, StartEnd starts play, GameOverEnd asks for the
 * result, and a Send…Result handler submits it and shows ResultGame.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Utl;
using Melvania;
///---------------------------------------------------------
/// UIVVMgr
///---------------------------------------------------------
namespace TORTEVIO.UI
{
    /// <summary>
    /// The one concrete manager behind the UIVVMgrForInterface base, which delivers each group's
    /// messages to the overloaded CalledFrom… methods below. The class also polls the Escape key
    /// each frame and reacts to the app going to the background. It keeps little state of its own;
    /// most cross-handler state lives on G and global::UI.G.
    /// </summary>
    public sealed class UIVVMgr : UIVVMgrForInterface
    {
        ///---------------------------------------------------------
        /// Field
        ///---------------------------------------------------------
        private static readonly K.Group[] CloseGroup = {
            K.Group.SelectLogin,
            K.Group.SelectCountryWindow,
            K.Group.SelectGame,
            K.Group.OptionWindow,
            K.Group.RankingPage,
            K.Group.ExplainGame,
        };
        /// <summary>
        /// Built lazily on the first account-link attempt after startup and then reused for every
        /// later attempt. It captures no per-click data, so the provider it ends up passed to is
        /// picked by G.LoginType at call time, not when the delegate was built.
        /// </summary>
        private System.Action<string,string,string> _loginCallBack;
        /// <summary>
        /// Shared by all five Send…Result handlers to order their local top-30 score lists before
        /// the list is trimmed and the new entry's position is read.
        /// </summary>
        private LocalRankingComparer _comparer;
        /// <summary>
        /// Set only in VV_Start, and true only for the Editor, Android and IOS platforms. It gates
        /// the Escape polling in VVMgr_Update, so on any other platform ActionEscape is never
        /// reached from the keyboard.
        /// </summary>
        private bool _canEscape;
        /// <summary>
        /// The same five groups that IsPlayingMiniGame checks. ShowMinigame walks this array to
        /// show exactly one game and hide the other four, and UnshowMinigames walks it to hide
        /// whichever are open.
        /// </summary>
        private static readonly K.Group[] MinigameGroup = {
            K.Group.DessertRunner,
            K.Group.GemStoneCatch,
            K.Group.GemStoneMine,
            K.Group.ShiningStar,
            K.Group.PenguinHouse
        };
        /// <summary>
        /// A UTC cutoff read by OnApplicationPause: the pause window opens on backgrounding only
        /// once the current time is past this value. It starts at type-initialisation time, so the
        /// first backgrounding always qualifies. Each static Delay… method pushes it forward to
        /// suppress the window for a while.
        /// </summary>
        public static DateTime DelayPauseWindow = DateTime.UtcNow;
        ///---------------------------------------------------------
        /// private method
        ///---------------------------------------------------------
        protected override void VV_Start()
        {
            // The comparer and the escape flag are both set before base.VV_Start runs, so anything
            // the base start triggers already finds them ready.
            _comparer = new LocalRankingComparer();

            // Platforms not listed here fall through the switch and leave _canEscape at its
            // default false.
            switch (App.Act.Plaform)
            {
                case App.K.Plaform.Editor:
                case App.K.Plaform.Android:
                case App.K.Plaform.IOS:
                {
                    _canEscape = true;
                }
                break;
            }
            // Called last so this class's fields are set before the base start logic runs.
            base.VV_Start(); 
        }
        private void RegisteEvent()
        {
        } 
        ///---------------------------------------------------------
        /// Public method
        ///---------------------------------------------------------
        public override System.Type GetMyType()
        { 
            return typeof(UIVVMgr);
        } 
        protected override IUIVVMgr GetInstance()
        {
            return TORTEVIO.UnityShare.IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance; 
        }
        /// <summary>
        /// Resolves through IUIVVMgr.GetMgr and narrows with 'as'. The result is null whenever the
        /// registered manager is not a UIVVMgr, so callers of Me should expect null in that case.
        /// </summary>
        public static new UIVVMgr Me
        {
            get
            {  
                return IUIVVMgr.GetMgr() as UIVVMgr; 
            }
        }
        ///---------------------------------------------------------
        /// MonoBehaviour method ex)Update
        ///---------------------------------------------------------
        protected override void VVMgr_Update()
        {
            // Every frame, CallExtern runs once for each group index from Enum.Group.Begin up to
            // but not including Enum.Group.End. The Escape check comes after that loop in the same
            // frame.
            int idx; {
                for(idx = Enum.Group.Begin;idx < Enum.Group.End;++idx)
                {
                    CallExtern(Enum.Group.GetByIndex(idx));
                }
            }
            if(_canEscape)
            {
                // GetKeyDown is true only on the frame the key goes down. Holding Escape therefore
                // triggers ActionEscape once, not every frame.
                if(Input.GetKeyDown(KeyCode.Escape))
                {
                    ActionEscape();
                }
            }
        }
        /// <summary>
        /// Unity calls this with pause true when the app goes to the background and false when it
        /// returns. Only the true case is handled, and only after startup has passed Inited while a
        /// minigame group is showing.
        /// </summary>
        private void OnApplicationPause(bool pause)
        {
            if(pause && Starter.GetStartStep() > Starter.K.Step.Inited && IsPlayingMiniGame())
            {
                // Past the cutoff the game is paused at once. Inside the cutoff the window is
                // skipped and the cutoff is refreshed, so repeated quick backgrounding inside the
                // delay keeps suppressing it. For example, with the cutoff at 10:00:05 and a pause
                // at 10:00:04, no window opens and the cutoff moves to 10:00:06.
                if(DelayPauseWindow < DateTime.UtcNow)
                {
                    ShowPauseWindow(true);
                }
                else
                {
                    DelayPauseWindowFiveSecond();
                }
            }
        }
        /// <summary>
        /// Moves the pause-window cutoff to one minute after now (AddMinutes(1)). Any backgrounding
        /// inside that minute skips the pause window and refreshes the cutoff through
        /// DelayPauseWindowFiveSecond.
        /// </summary>
        public static void DelayPauseWindowThreeMinute()
        {
            DelayPauseWindow = DateTime.UtcNow.AddMinutes(1);
        }
        /// <summary>
        /// Moves the cutoff to two seconds after now (AddSeconds(2.0f)). OnApplicationPause also
        /// calls this while inside an existing delay.
        /// </summary>
        public static void DelayPauseWindowFiveSecond()
        {
            DelayPauseWindow = DateTime.UtcNow.AddSeconds(2.0f);
        }
        ///---------------------------------------------------------
        /// Api
        ///---------------------------------------------------------
        private void ActionEscape()
        {
            if(Starter.GetStartStep() < Starter.K.Step.Inited)
            {
                return;
            }
            // A showing popup blocks Escape entirely, so Escape neither stacks a second popup nor
            // closes the current one; the popup must be answered with its own buttons.
            if(IsShowGroup(TORTEVIO.UI.K.Group.PopupWindow))
            {
                return;
            }
            // This check comes before IsPlayingMiniGame, so Escape never toggles pause in
            // DessertRunner even though that group counts as a running minigame elsewhere.
            if(IsShowGroup(TORTEVIO.UI.K.Group.DessertRunner))
            {
                return;
            }
            if(IsPlayingMiniGame())
            {
                // Toggles: if the pause window is showing it is closed and the timer resumes;
                // otherwise the timer pauses and the window opens.
                ShowPauseWindow(!IsShowGroup(TORTEVIO.UI.K.Group.PauseWindow));
                return;
            }
            for(int idx = 0;idx < CloseGroup.Length;++idx)
            {
                if(IsShowGroup(CloseGroup[idx]))
                {
                    Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
                    UnShowGroup(CloseGroup[idx]);
                    return;
                }
            }
            // Reached only when nothing else is open. It sets the ExitGame popup type, and the OK
            // handler for that type calls GameManager.ExitGame.
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            G.Game.FocusPopupType = TORTEVIO.Game.PopupType.ExitGame;
            ShowGroup(TORTEVIO.UI.K.Group.PopupWindow);
        }
        /// <summary>
        /// True if any of the five minigame groups is showing. The checks run in the order
        /// DessertRunner, GemStoneCatch, GemStoneMine, ShiningStar, PenguinHouse and return at the
        /// first hit, so at most five lookups run.
        /// </summary>
        private bool IsPlayingMiniGame()
        {
            bool isPlay = false;
    
            isPlay = isPlay || IsShowGroup(K.Group.DessertRunner);
            if(isPlay)
            {
                return isPlay;
            }
            isPlay = isPlay || IsShowGroup(K.Group.GemStoneCatch);
            if(isPlay)
            {
                return isPlay;
            }
            isPlay = isPlay || IsShowGroup(K.Group.GemStoneMine);
            if(isPlay)
            {
                return isPlay;
            }
            isPlay = isPlay || IsShowGroup(K.Group.ShiningStar);
            if(isPlay)
            {
                return isPlay;
            }
            isPlay = isPlay || IsShowGroup(K.Group.PenguinHouse);
            return isPlay;
        }
        /// <summary>
        /// Reads the state of the group held in GetGroupInfo's result. It does not guard against a
        /// missing Group, unlike OpenPopupWindow, which checks for null first.
        /// </summary>
        private bool IsShowGroup(K.Group group)
        {
            return GetGroupInfo(group).Group.State == Group.K.State.Show;
        }
        /// <summary>
        /// MgrCallTest2가 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromContinueWindow(Group.ContinueWindow.FromGroupInner.MgrCallTest2 param) 
        {
 
        }
        /// <summary>
        /// MgrCallTest1 오면 이런일을 합니다  .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromContinueWindow(Group.ContinueWindow.FromGroupInner.MgrCallTest1 param) 
        {
        }
        /// <summary>
        /// LoadingComplete 오면 이런일을 합니다  .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromLoadingPanel(Group.LoadingPanel.FromGroupInner.LoadingComplete param) 
        {
            // Order matters here: the main page is shown before the loading panel is hidden, and
            // the G.IsDestoryLoadingPanel flag is set first.
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));

            G.IsDestoryLoadingPanel = true;
            ShowGroup(K.Group.MainPage);
            UnShowGroup(K.Group.LoadingPanel);   
        }
        /// <summary>
        /// LoginButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromLoadingPanel(Group.LoadingPanel.FromGroupInner.LoginButtonClick param) 
        {
        }
        /// <summary>
        /// SelectButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromSelectCountryWindow(Group.SelectCountryWindow.FromGroupInner.SelectButtonClick param) 
        {
            // The window's selection arrives as an int in param.Int1 and is cast to
            // Option.Country. The enum's default value counts as no selection, so no request is
            // sent for it and the window stays open.
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            Option.Country country = (Option.Country)param.Int1;
            if(country != default(Option.Country))
            {
                CountryUpdate(country);
            }
        }
        /// <summary>
        /// Covers picking the country already in use. No server request is sent, but the window
        /// closes and the "ChangeCountry" signal is sent, the same outcome as a successful
        /// CountryUpdate.
        /// </summary>
        protected override void CalledFromSelectCountryWindow(Group.SelectCountryWindow.FromGroupInner.EqualCountry param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            UnShowGroup(K.Group.SelectCountryWindow);
            Api.Process.SendSignal("ChangeCountry");
        }
        /// <summary>
        /// The name is sent as given; no length or content check runs here before the request.
        /// </summary>
        protected override void CalledFromNicknameWindow(Group.NicknameWindow.FromGroupInner.CheckNickname param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            NicknameUpdate(param.Name);
        }
        /// <summary>
        /// Sends the selected country to the server. Only Success closes the window and signals
        /// "ChangeCountry". InvalidReqValue gets its own popup, and every other result, including a
        /// null response, shows UnknownError while the country window stays open underneath.
        /// </summary>
        private void CountryUpdate(Option.Country c)
        {
            global::Server.Instance.AddPacket(
                P.SelectCountry.Req.GetFromPool(c), 
                new System.Action<P.IRes>((resRaw) => {
                    P.SelectCountry.Res res = (P.SelectCountry.Res)resRaw;
                    // A null response is replaced by an Unknown result so it takes the default
                    // branch of the switch instead of being dereferenced.
                    if(res == null)
                    {
                        res = new P.SelectCountry.Res();
                        res.Result = Server.Err.Unknown;
                    }
                    switch(res.Result)
                    {
                    case Server.Err.Success:
                        UnShowGroup(K.Group.SelectCountryWindow);
                        Api.Process.SendSignal("ChangeCountry");
                        break;
                    case Server.Err.InvalidReqValue:
                        G.Game.FocusPopupType = Game.PopupType.InvalidReqValue;
                        ShowGroup(K.Group.PopupWindow);
                        break;
                    default:
                        G.Game.FocusPopupType = Game.PopupType.UnknownError;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    }
                }),
                3,
                4000
            );
        }
        /// <summary>
        /// Sends the new nickname. On Success the window closes and "ChangeNickName" is signalled.
        /// Every other result, whether AlreadyUseNickName, an unknown code or a null response,
        /// leaves the window open and hands the error code to SetWarningText.
        /// </summary>
        private void NicknameUpdate(string s)
        {
            global::Server.Instance.AddPacket(
                P.ChangeNickName.Req.GetFromPool(s), 
                new System.Action<P.IRes>((resRaw) => {
                    P.ChangeNickName.Res res = (P.ChangeNickName.Res)resRaw;
                    if(res == null)
                    {
                        res = new P.ChangeNickName.Res();
                        res.Result = Server.Err.Unknown;
                    }
                    Server.Err err = res.Result;
                    if (err == Server.Err.Success)
                    { 
                        UnShowGroup(K.Group.NicknameWindow);
                        Api.Process.SendSignal("ChangeNickName");
                    }
                    else if(err == Server.Err.AlreadyUseNickName)
                    {
                        Group.NicknameWindow.ExternCall.SetWarningText(res.Result);
                    }
                    else
                    {
                        Group.NicknameWindow.ExternCall.SetWarningText(res.Result);
                    }
                }),
                3,
                4000
            );
            
        }
        /// <summary>
        /// GameBannerClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromMainPage(Group.MainPage.FromGroupInner.GameBannerClick param) 
        {
            // The chosen game is stored in G.Game.FocusGameType. GameStartButtonClick,
            // ShowMinigame, LeaveGame, StartEnd, GameOverEnd and the new-record ranking reset all
            // read it later, so it must stay set until the game ends.
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            G.Game.FocusGameType = (TORTEVIO.Game.MiniGame)param.GameType;
            ShowGroup(K.Group.SelectGame);
        }
        /// <summary>
        /// MenuButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromMainPage(Group.MainPage.FromGroupInner.MenuButtonClick param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            // MenuType arrives as an int and is cast to MainMenuType. A value that matches no case
            // does nothing beyond the EnableButton event already posted.
            switch((TORTEVIO.Game.MainMenuType) param.MenuType)
            {        
            case Game.MainMenuType.RewardAds:
                {
                    ShowGroup(K.Group.ExplainGame);
                }
                break;
            case Game.MainMenuType.Ranking:
                {
                    // Opens at the total ranking's top view. Passing true shows the RankingPage
                    // group, either right away from the cache or after the server answers.
                    ShowRankingPage(Ranking.RankingType.TotalRanking, Ranking.RankingViewType.Top, true);     
                }
                break;
            case Game.MainMenuType.Option:
                {
                    ShowGroup(K.Group.OptionWindow);  
                }
                break;
            case Game.MainMenuType.Cafe:
                {
                    //naver cafe
                    NaverPlug.ExecuteHome();
                }
                break;
            }
        }
        /// <summary>
        /// ReviewBannerView 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromMainPage(Group.MainPage.FromGroupInner.ReviewBannerView param) 
        {
            // The review prompt is tied to exact play counts. At 10 it always opens. At 30 it
            // opens only if the review event count is still below 1. Any other count, for example
            // 11 or 31, shows nothing. OpenPopupWindow also refuses if another popup is already
            // up.
            var userData = UserData.Instance.PlayerDataValue;
            if (userData.PlayCount == 10)
            {
                OpenPopupWindow(Game.PopupType.GameReview);
            }
            else if(userData.PlayCount == 30)
            {
                var reviewCount = Melvania.Ask.Event.GetEventCount(userData, Melvania.Ask.Event.EventType.리뷰);
                if(reviewCount < 1)
                {
                    OpenPopupWindow(Game.PopupType.GameReview);
                }
            }
        }
        /// <summary>
        /// CloseButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromSelectGame(Group.SelectGame.FromGroupInner.CloseButtonClick param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            UnShowGroup(K.Group.SelectGame);
        }
        /// <summary>
        /// GameStartButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromSelectGame(Group.SelectGame.FromGroupInner.GameStartButtonClick param) 
        {
            // G.GameStart is set below before the request goes out and cleared in its callback, so
            // a second tap while a start request is in flight returns here without sending a
            // duplicate.
            if(G.GameStart)
            {
                return;
            }

            if(IsPlayingMiniGame())
            {
                return;
            }
            // Hearts are checked on the client first. With 0 hearts a DisableButton event is
            // posted and the NotEnoughVenus popup opens without contacting the server. The server
            // can still answer NotEnoughVenus if its count differs.
            int venusValue = UserData.Instance.PlayerDataValue.GetHeart(); 
            if(venusValue < 1)
            {
                Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.DisableButton));
                G.Game.FocusPopupType = Game.PopupType.NotEnoughVenus;
                ShowGroup(TORTEVIO.UI.K.Group.PopupWindow);
                return;
            }
            G.GameStart = true;
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            // The request carries the game type held in FocusGameType at send time. The callback
            // reads FocusGameType again when the answer arrives, so a change in between would open
            // a different game than the one requested.
            global::Server.Instance.AddPacket(
                P.StartMiniGame.Req.GetFromPool(G.Game.FocusGameType), 
                new System.Action<P.IRes>((resRaw) => {
                    P.StartMiniGame.Res res = (P.StartMiniGame.Res)resRaw;
                    if(res == null)
                    {
                        res = new P.StartMiniGame.Res();
                        res.Result = Server.Err.Unknown;
                    }

                    // Cleared before the result is examined, so every outcome, including failure
                    // and null, lets the start button work again.
                    G.GameStart = false;
                    switch(res.Result)
                    {
                    case Server.Err.Success:
                        // The key from the server is kept in G.MiniGameKey for the running game.
                        // Each successful Send…Result resets it to 0.
                        G.MiniGameKey = res.MiniGamekey;
                        ShowMinigame(G.Game.FocusGameType);
                        break;
                    case Server.Err.NotEnoughVenus:
                        G.Game.FocusPopupType = Game.PopupType.NotEnoughVenus;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    default:
                        G.Game.FocusPopupType = Game.PopupType.UnknownError;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    }
                }),
                3,
                4000
            );
            // A second EnableButton event goes out right after queuing the request, without
            // waiting for the answer.
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
        }   
        /// <summary>
        /// Closes the group for the focused game and then returns to the main menu. Only Catch is
        /// told through LeaveGameFromPauseWindow before its group is hidden. If FocusGameType
        /// matches no case, no group is hidden but ReturnToMainMenu still runs.
        /// </summary>
        private void LeaveGame ()
        {
            switch (G.Game.FocusGameType)
            {
                case Game.MiniGame.Mine:
                    {
                        UnShowGroup(K.Group.GemStoneMine);
                    }
                    break;
                case Game.MiniGame.Catch:
                    {
                        Group.GemStoneCatch.ExternCall.LeaveGameFromPauseWindow();
                        UnShowGroup(K.Group.GemStoneCatch);
                    }
                    break;
                case Game.MiniGame.Runner:
                    {
                        UnShowGroup(K.Group.DessertRunner);
                    }
                    break;
                case Game.MiniGame.Star:
                    {
                        UnShowGroup(K.Group.ShiningStar);
                    }
                    break;
                case Game.MiniGame.House:
                    {
                        UnShowGroup(K.Group.PenguinHouse);
                    }
                    break;

            }
            // ReturnToMainMenu also resumes the timer and hides the pause window if either is
            // still in its paused state, so leaving from the pause menu does not leave the timer
            // stopped.
            ReturnToMainMenu();
        }
        protected override void CalledFromDessertRunner(Group.DessertRunner.FromGroupInner.DessertRunnerLeaveGame param) 
        {
            LeaveGame();
        }
        protected override void CalledFromGemStoneCatch(Group.GemStoneCatch.FromGroupInner.LeaveGame param) 
        {
            LeaveGame();
        }
        protected override void CalledFromGemStoneMine(Group.GemStoneMine.FromGroupInner.LeaveGame param) 
        {
            LeaveGame();
        }
        /// <summary>
        /// An exit request leaves the game first. The pause window is then closed and the timer
        /// reset to Default on every click, whether or not exit was chosen.
        /// </summary>
        protected override void CalledFromPauseWindow(Group.PauseWindow.FromGroupInner.PauseMenuButtonClick param) 
        {
            if(param.isExit)
            {
                LeaveGame();
            }
            ShowPauseWindow(false);
        }
        protected override void CalledFromOptionWindow(Group.OptionWindow.FromGroupInner.OptionCloseButtonClick param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            UnShowGroup(K.Group.OptionWindow); 
        }
        protected override void CalledFromOptionWindow(Group.OptionWindow.FromGroupInner.OptionMenuButtonClick param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            // Each case acts on a value cast from the int sent by the window. Values with no case
            // do nothing beyond the EnableButton event.
            switch((TORTEVIO.Game.OptionMenuType)param.OptionMenuType)
            {
            case Game.OptionMenuType.BGM:
                {
                    // A toggle: the current option value is read and the opposite value is posted,
                    // so each click flips BGM on or off.
                    bool bgm = Api.Query.OptionValue(Option.OptionType.BGM);
                    Api.Events.AddEvent(E.SetOption.GetFromPool(Option.OptionType.BGM, !bgm));
                }
                break;
            case Game.OptionMenuType.SFX:
                {
                    bool sfx = Api.Query.OptionValue(Option.OptionType.SFX);
                    Api.Events.AddEvent(E.SetOption.GetFromPool(Option.OptionType.SFX, !sfx));
                }
                break;
            case Game.OptionMenuType.BugReport:
                {
                    Application.OpenURL("https://form.office.naver.com/form/responseView.cmd?formkey=YOUR_FORM_KEY&sourceId=urlshare");
                }
                break;
            case Game.OptionMenuType.SendMsg:
                {
                    // The subject and body are escaped through MakeURL before being joined into a
                    // mailto link. The body carries the player's user id and nickname.
                    var userData = UserData.Instance.PlayerDataValue; 
                    var to = "norronoqa@gmail.com"; // you email address 
                    var subject = MakeURL("[LutieRPGClicker] Contact Us"); // title of your email 
                    var body = MakeURL(string.Format("UserID : {0}, NickName : {1}",userData.UserId,userData.Nickname)); // content of your email 
                    Application.OpenURL("mailto:" + to + "?subject=" + subject + "&body=" + body);
                }
                break;
            case Game.OptionMenuType.ChangeFlag:
                {
                    ShowGroup(K.Group.SelectCountryWindow);
                }
                break;
            case Game.OptionMenuType.Logout:
                {
                    // A guest account is offered SelectLogin so it can link an account. A linked
                    // account gets a Logout confirmation popup, which the OK handler turns into
                    // SetReLogin plus a LogOut event.
                    if(Melvania.Game.F.IsGuestMode(UserData.Instance.PlayerDataValue.UserState))
                    {
                        ShowGroup(K.Group.SelectLogin);
                    }
                    else
                    {
                        G.Game.FocusPopupType = Game.PopupType.Logout;
                        ShowGroup(K.Group.PopupWindow);
                    }
                }
                break;
            }
        }
        private string MakeURL(string url)
        {
            return WWW.EscapeURL(url).Replace("+", "%20");            
        }
        protected override void CalledFromResultGame(Group.ResultGame.FromGroupInner.GoMainPageFromResultGame param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            // The main page is shown before the result group is hidden. ReturnToMainMenu also
            // switches the background music back to the main track.
            ReturnToMainMenu();
            UnShowGroup(K.Group.ResultGame); 
        }
        protected override void CalledFromResultGame(Group.ResultGame.FromGroupInner.OpenClickerDownLoadLink param) 
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.norrono.clicker");
        }
        protected override void CalledFromRankingPage(Group.RankingPage.FromGroupInner.CloseRankingPage param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            UnShowGroup(K.Group.RankingPage);
        }
        /// <summary>
        /// Both type values arrive as ints and are cast to the Ranking enums. Passing false
        /// refreshes the page's data without calling ShowGroup again, because the page is already
        /// open.
        /// </summary>
        protected override void CalledFromRankingPage(Group.RankingPage.FromGroupInner.GetRanking param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            ShowRankingPage((Ranking.RankingType)param.RankingType, (Ranking.RankingViewType)param.ViewType, false);
        }
        /// <summary>
        /// Serves a ranking list from the cache held behind Melvania.Game.F when it has one.
        /// Otherwise it requests the list, caches it on success, and then sets
        /// global::UI.G.RankingList and calls SetRankingUI on both paths. groupView decides whether
        /// RankingPage is also shown, which is true only when opened from the main menu.
        /// </summary>
        private void ShowRankingPage(Ranking.RankingType rType, Ranking.RankingViewType vType, bool groupView)
        {
            if(Melvania.Game.F.HasRankingList(rType, vType))
            {
                global::UI.G.RankingList = Melvania.Game.F.GetRankingList(rType, vType);
                Group.RankingPage.ExternCall.SetRankingUI();
                if(groupView)
                {
                    ShowGroup(K.Group.RankingPage);
                }
            }
            else
            {
                // This request passes 1 and 6000, unlike the 3 and 4000 used by the other requests
                // in this class.
                global::Server.Instance.AddPacket(
                P.GetRanking.Req.GetFromPool(rType, vType), 
                new System.Action<P.IRes>((resRaw) => {
                    // Unlike the other callbacks, this one uses 'as', so a response of another
                    // type also becomes null and is treated as Unknown.
                    P.GetRanking.Res res = resRaw as P.GetRanking.Res;
                    if(res == null)
                    {
                        res = new P.GetRanking.Res();
                        res.Result = Server.Err.Unknown;
                    }
                    // A reply reported as Success but missing OnlineRanking or its Ranks list is
                    // downgraded to Unknown, so a null list is never cached or shown.
                    if(res.OnlineRanking == null)
                    {
                        res.Result = Server.Err.Unknown;
                    }
                    else if(res.OnlineRanking.Ranks == null)
                    {
                        res.Result = Server.Err.Unknown;
                    }
                    // Computed with a null guard because this line runs even when OnlineRanking
                    // was null and the result was already set to Unknown.
                    var onlineRank = res.OnlineRanking == null ? null : res.OnlineRanking.Ranks;
                    if(res.Result == Server.Err.Success)
                    {
                        Melvania.Game.F.SetRankingList(rType, vType, onlineRank);
                        global::UI.G.RankingList = onlineRank;
                        Group.RankingPage.ExternCall.SetRankingUI();
                        if(groupView)
                        {
                            ShowGroup(K.Group.RankingPage);
                        }
                    }
                    else
                    {
                        // Every failure, whether null, a missing list or any non-success code,
                        // ends in the UnableToRanking popup and leaves the previous list on
                        // screen.
                        OpenPopupWindow(Game.PopupType.UnableToRanking);
                    }
                }),
                1,
                6000
                );
            }
        }
        protected override void CalledFromPopupWindow(Group.PopupWindow.FromGroupInner.PopupCancelButton param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            // The popup reports its type as an int, which is cast back to PopupType.
            Game.PopupType pType = (Game.PopupType)param.PopupType;
            switch (pType)
            {
                // Cancelling the InternetState popup quits the game instead of closing the popup.
                // Every other type just closes it.
                case Game.PopupType.InternetState:
                    {
                        GameManager.ExitGame();
                    }
                    break;
                default:
                    {
                        UnShowGroup(K.Group.PopupWindow);
                    }
                    break;

            }
            // Posted after the switch for every type. The false marks a cancel, against true from
            // the OK handler, so listeners can tell the two buttons apart.
            Api.Events.AddEvent(E.PopupEvent.GetFromPool(false, pType));
        }
        /// <summary>
        /// PopupOKButton 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromPopupWindow(Group.PopupWindow.FromGroupInner.PopupOKButton param) 
        {
            // Several cases below do not hide the popup: Logout, ViewVenusAds, UpdateApplication,
            // ServerInspect, the token and login cases, DisconnnectWithServer, MustCloseGame and
            // ExitGame. It stays visible until their follow-up action replaces or closes it.
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            Game.PopupType pType = (Game.PopupType)param.PopupType;
            switch (pType)
            {
                case Game.PopupType.UnknownErrorMiniGameResult:
                case Game.PopupType.InvalidMiniGameResult:
                    {
                        // Follows a failed result submission. Any minigame still open is hidden
                        // along with the popup, and the player returns to the main menu, so the
                        // failed round is not shown as a result.
                        UnshowMinigames();
                        UnShowGroup(K.Group.PopupWindow);
                        ReturnToMainMenu();
                    }
                    break;
                case Game.PopupType.Logout:
                    {
                        // SetReLogin is called on the loading panel before the LogOut event is
                        // posted with false. The token case below posts LogOut with true instead.
                        Group.LoadingPanel.ExternCall.SetReLogin();
                        Api.Events.AddEvent(E.LogOut.GetFromPool(false));
                    }
                    break;
                case Game.PopupType.ViewVenusAds:
                    {
                        // The popup stays open. AdsResult hides it when the ad reports back, using
                        // the ChargeVenus type set by ViewAdsButton.
                        Api.Events.AddEvent(E.ShowAds.GetFromPool());
                    }
                    break;
                case Game.PopupType.UpdateApplication:
                    {
                        Application.OpenURL("market://details?id=com.norrono.chronicle");
                    }
                    break;
                case Game.PopupType.ServerInspect:
                    {
                    }
                    break;
                case Game.PopupType.InvalidAccessToken:
                case Game.PopupType.InvalidLoginInfo:
                    {
                        // Before startup reaches LoginOk, saved credentials cannot be recovered,
                        // so stored disk data is wiped, PlayerPrefs is flushed and the app quits.
                        // Later on, the player is logged out and every queued packet is dropped.
                        if(Starter.GetStartStep() < Starter.K.Step.LoginOk)
                        {
                            Api.Disk.DeleteAll();
                            PlayerPrefs.Save();
                            Application.Quit();
                        }
                        else
                        {
                            Api.Events.AddEvent(E.LogOut.GetFromPool(true));
                            global::Server.Instance.RemoveAllPacket();
                        }
                    }  
                    break;
                case Game.PopupType.DisconnnectWithServer:
                    {
                        // Before LoginOk there is no session to restore, so the game exits. After
                        // it, a reconnect is started and the queued packets are dropped so they
                        // are not resent.
                        if(Starter.GetStartStep() < Starter.K.Step.LoginOk)
                        {
                            GameManager.ExitGame();
                        }
                        else
                        {
                            Api.Events.AddEvent(E.Reconnect.GetFromPool());
                            global::Server.Instance.RemoveAllPacket();
                        }
                    }  
                    break;
                case Game.PopupType.MustCloseGame :
                    {
                    }  
                    break;
                case Game.PopupType.ExitGame :
                    {
                        GameManager.ExitGame();
                    }  
                    break;
                case Game.PopupType.GameReview:
                    {
                        // The popup closes at once. The store page opens when the GameReview
                        // request answers with any result, since the callback never reads the
                        // result code.
                        UnShowGroup(K.Group.PopupWindow);
                        global::Server.Instance.AddPacket(
                            P.GameReview.Req.GetFromPool(), 
                            new System.Action<P.IRes>((resRaw) => {
                                P.GameReview.Res res = (P.GameReview.Res)resRaw;
                                if(res == null)
                                {
                                    res = new P.GameReview.Res();
                                    res.Result = Server.Err.Unknown;
                                }
                                Application.OpenURL("market://details?id=com.norrono.chronicle");
                            }),
                            3,
                            4000
                        );
                    }  
                    break;
                default:
                    {
                        UnShowGroup(K.Group.PopupWindow);
                    }
                    break;
            }
            // Posted with true after every OK case, including the ones that exit the game or start
            // a logout.
            Api.Events.AddEvent(E.PopupEvent.GetFromPool(true, pType));
        }
        /// <summary>
        /// Shows PopupWindow with the given type unless it cannot be shown. It returns false when
        /// the popup group has not been created, or when a popup is already visible; in that case
        /// the open popup keeps its type and the new request is dropped. It returns true only after
        /// the popup is shown.
        /// </summary>
        public bool OpenPopupWindow(Game.PopupType popupType)
        {
            // RetryConnecting also clears G.GameStart, even when the popup itself is refused
            // below, so a start request lost to the connection problem does not leave the start
            // button blocked.
            if(popupType == Game.PopupType.RetryConnecting)
            {
                G.GameStart = false;
            }

            ShowGroupInfo p = GetGroupInfo(K.Group.PopupWindow);
            if(p.Group == null)
            {
                return false;
            }

            if(p.Group.State == Group.K.State.Show)
            {
                return false;
            }
            G.Game.FocusPopupType = popupType;
            ShowGroup(K.Group.PopupWindow);

            return true;
        }
        public void UpdateStarInfo()
        {
            Group.MainPage.ExternCall.ResetStarAmount();
            Group.ExplainGame.ExternCall.SetEventBanner();
        }
        /// <summary>
        /// Reads global::UI.G.FocusAdsType, which ViewAdsButton sets to ChargeVenus before the ad
        /// popup opens. A finished ad sends a RewardAds request. An unfinished ad only closes the
        /// popup. GameContinue does nothing here.
        /// </summary>
        public void AdsResult(bool isFinished)
        {
            switch(global::UI.G.FocusAdsType)
            {
            case Server.AdsType.ChargeVenus:
                {
                    if(isFinished)
                    {
                        global::Server.Instance.AddPacket(
                            P.RewardAds.Req.GetFromPool(), 
                            new System.Action<P.IRes>((resRaw) => {
                                P.RewardAds.Res res = (P.RewardAds.Res)resRaw;
                                if(res == null)
                                {
                                    res = new P.RewardAds.Res();
                                    res.Result = Server.Err.Unknown;
                                }
                                // The ad popup is closed before the result is checked, so an error
                                // popup shown below replaces it instead of being refused by an
                                // already visible popup.
                                UnShowGroup(K.Group.PopupWindow);
                                switch(res.Result)
                                {
                                case Server.Err.Success:
                                    //free charge     
                
                                    break;
                                case Server.Err.InvalidReqValue:
                                    G.Game.FocusPopupType = Game.PopupType.InvalidReqValue;
                                    ShowGroup(TORTEVIO.UI.K.Group.PopupWindow);
                                    break;
                                default:
                                    G.Game.FocusPopupType = Game.PopupType.UnknownError;
                                    ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                                    break;
                                }
                            }),
                            3,
                            4000
                        );
                    }
                    else
                    {
                        UnShowGroup(K.Group.PopupWindow);
                    }
                }
            break;
            case Server.AdsType.GameContinue:
                {
                }
            break;
            }
            
        }
        /// <summary>
        /// Keeps the pause window and Melvania.Timer in step: showing it sets the timer to Pause,
        /// and hiding it sets the timer back to Default. An EnableButton event goes out either way.
        /// </summary>
        private void ShowPauseWindow(bool show)
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            if(show)
            {
                Melvania.Timer.SetState(Melvania.Timer.State.Pause);
                ShowGroup(TORTEVIO.UI.K.Group.PauseWindow);
            }
            else
            {
                Melvania.Timer.SetState(Melvania.Timer.State.Default);
                UnShowGroup(TORTEVIO.UI.K.Group.PauseWindow);
            }
        }
        /// <summary>
        /// Drives the GameStartEnd overlay, which later reports StartEnd or GameOverEnd. Only
        /// GemStoneMine passes a real clear flag; the other games always pass false. For example,
        /// Runner ending gives PlayGameOver(false) and the over sound, while Mine ending with clear
        /// true gives PlayGameOver(true) and the clear sound.
        /// </summary>
        private void ShowStartOrGameOver(bool play, bool clear)
        {
            if(play)
            {
                Group.GameStartEnd.ExternCall.PlayStart();
                ShowGroup(K.Group.GameStartEnd);
            }
            else
            {
                Group.GameStartEnd.ExternCall.PlayGameOver(clear);
                ShowGroup(K.Group.GameStartEnd);
            }
            // One sound per call: start when play is true, otherwise clear or over according to
            // clear.
            Api.Events.AddEvent(E.PlaySFX.GetFromPool(play ? SFXType.start : ((clear) ? SFXType.clear : SFXType.over)));
        }
        /// <summary>
        /// Opens the game picked in FocusGameType. The start overlay is queued first, the game's
        /// music is chosen, then exactly one minigame group is shown and the rest hidden, and
        /// finally the picker and main page are closed.
        /// </summary>
        private void ShowMinigame(Game.MiniGame gameType)
        {
            // LogoPanel is not in MinigameGroup. If gameType matches no case, the loop below
            // matches nothing and hides all five games.
            var miniGroup = K.Group.LogoPanel;
            ShowStartOrGameOver(true, false);
            switch(gameType)
            {
            case Game.MiniGame.Mine:
                {
                    miniGroup = K.Group.GemStoneMine;    
                    Api.Events.AddEvent(E.PlayBGM.GetFromPool(BGMType.play1));
                }
                break;
            case Game.MiniGame.Catch:
                {
                    miniGroup = K.Group.GemStoneCatch;
                    Api.Events.AddEvent(E.PlayBGM.GetFromPool(BGMType.play3));
                }
                break;
            case Game.MiniGame.Runner:
                {
                    miniGroup = K.Group.DessertRunner;
                    Api.Events.AddEvent(E.PlayBGM.GetFromPool(BGMType.play2));
                }
                break;
            case Game.MiniGame.Star:
                {
                    miniGroup = K.Group.ShiningStar;   
                    Api.Events.AddEvent(E.PlayBGM.GetFromPool(BGMType.play4));
                } 
                break;
            case Game.MiniGame.House:
                {
                    miniGroup = K.Group.PenguinHouse;
                    Api.Events.AddEvent(E.PlayBGM.GetFromPool(BGMType.play5));
                } 
                break;
            }

            // Going through the whole array, rather than showing just the one group, makes sure a
            // game left open earlier is hidden when a different one starts.
            for(int idx = 0;idx < MinigameGroup.Length;++idx)
            {
                if(MinigameGroup[idx] == miniGroup)
                {
                    ShowGroup(MinigameGroup[idx]);
                }    
                else
                {
                    UnShowGroup(MinigameGroup[idx]);
                }       
            }
            UnShowGroup(K.Group.SelectGame);
            UnShowGroup(K.Group.MainPage);
        }
        /// <summary>
        /// Only groups that are currently shown are hidden, so calling this when no game is open
        /// does nothing.
        /// </summary>
        private void UnshowMinigames()
        {
            for(int idx = 0;idx < MinigameGroup.Length;++idx)
            {
                if(IsShowGroup(MinigameGroup[idx]))
                {
                    UnShowGroup(MinigameGroup[idx]);
                }           
            }
        }
        private void ShowMiniGameResult()
        {
            // The game's music is stopped with BGMType.None before the result sound plays.
            // ReturnToMainMenu starts the main track again later.
            Api.Events.AddEvent(E.PlayBGM.GetFromPool(BGMType.None));
            Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.result));
            ShowGroup(K.Group.ResultGame);
        }
        /// <summary>
        /// Main-menu music starts first. The timer is resumed if either the pause window is showing
        /// or the timer is still paused, so a timer paused without its window is still reset to
        /// Default.
        /// </summary>
        private void ReturnToMainMenu()
        {
            Api.Events.AddEvent(E.PlayBGM.GetFromPool(BGMType.main));
            if(IsShowGroup(K.Group.PauseWindow) || Melvania.Timer.GetState() == Melvania.Timer.State.Pause)
            {
                ShowPauseWindow(false);
            }
            ShowGroup(K.Group.MainPage);
        }
        /// <summary>
        /// BuyButton 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromExplainGame(Group.ExplainGame.FromGroupInner.BuyButton param) 
        {
            // G.Purchase blocks repeat buy clicks. It is set here and never cleared in this class,
            // so another buy is ignored until something else resets it.
            if(global::UI.G.Purchase)
            {
                return;
            }
            global::UI.G.Purchase = true;

            var itemType = (Storage.StoreItemType)param.StoreItemType;
            var userData = UserData.Instance.PlayerDataValue;
            var eventCount = 0;
            // Each of the four base star items is swapped for its suffixed variant while the
            // matching event count is below 1. For example, 샛별_100 with a count of 0 is sent as
            // 샛별_100_20, and with a count of 1 it stays 샛별_100. Any other item type passes through
            // unchanged.
            switch(itemType)
            {
            case Storage.StoreItemType.샛별_60:
                {
                    eventCount = Melvania.Ask.Event.GetEventCount(userData, Melvania.Ask.Event.EventType.샛별60개_1회한정);
                    if(eventCount < 1)
                    {
                        itemType = Storage.StoreItemType.샛별_60_6;
                    }
                }
                break;
            case Storage.StoreItemType.샛별_100:
                {
                    eventCount = Melvania.Ask.Event.GetEventCount(userData, Melvania.Ask.Event.EventType.샛별100개_1회한정);
                    if(eventCount < 1)
                    {
                        itemType = Storage.StoreItemType.샛별_100_20;
                    }
                }
                break;
            case Storage.StoreItemType.샛별_200:
                {
                    eventCount = Melvania.Ask.Event.GetEventCount(userData, Melvania.Ask.Event.EventType.샛별200개_1회한정);
                    if(eventCount < 1)
                    {
                        itemType = Storage.StoreItemType.샛별_200_60;
                    }
                }
                break;
            case Storage.StoreItemType.샛별_400:
                {
                    eventCount = Melvania.Ask.Event.GetEventCount(userData, Melvania.Ask.Event.EventType.샛별400개_1회한정);
                    if(eventCount < 1)
                    {
                        itemType = Storage.StoreItemType.샛별_400_160;
                    }
                }
                break;
            }
            // Sends only the payment request event. The result of the payment is not handled in
            // this method.
            Api.Events.AddEvent(E.PaymentItem.GetFromPool(itemType));
            
        }
        /// <summary>
        /// CloseButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromExplainGame(Group.ExplainGame.FromGroupInner.CloseButtonClick param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            UnShowGroup(K.Group.ExplainGame);
        }
        protected override void CalledFromExplainGame(Group.ExplainGame.FromGroupInner.ViewAdsButton param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            // The ad offer depends on the heart count: fewer than 5 hearts opens the ViewVenusAds
            // popup, and 5 or more opens FullVenus. For example, 4 hearts gives the ad popup and 5
            // gives FullVenus. Only the first path sets FocusAdsType.
            if(UserData.Instance.PlayerDataValue.GetHeart() < 5)
            {
                global::UI.G.FocusAdsType = Server.AdsType.ChargeVenus;
                G.Game.FocusPopupType = Game.PopupType.ViewVenusAds;
            }
            else
            {
                G.Game.FocusPopupType = Game.PopupType.FullVenus;
            }
            ShowGroup(K.Group.PopupWindow);

        }
        /// <summary>
        /// CloseButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromSelectLogin(Group.SelectLogin.FromGroupInner.CloseButtonClick param) 
        {
            Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
            UnShowGroup(K.Group.SelectLogin);
        }
        /// <summary>
        /// LoginButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromSelectLogin(Group.SelectLogin.FromGroupInner.LoginButtonClick param) 
        {
            // The chosen login type goes into global::UI.G.LoginType. A non-guest choice on a
            // platform other than Android or IOS, such as the Editor, leaves the earlier value in
            // place.
            if(param.IsGuest)
            {
                global::UI.G.LoginType = Api.Game.LogInType.Guest;
            }
            else
            {
                switch (App.Act.Plaform) 
                {
                        case App.K.Plaform.Android:
                            global::UI.G.LoginType = Api.Game.LogInType.Google;
                            break;
                        case App.K.Plaform.IOS:
                            global::UI.G.LoginType = Api.Game.LogInType.GameCenter;
                            break;
                }
            }
            
            // During startup the choice is only handed to the startup flow through the
            // "SelectLogin" signal, and the window closes. After startup the same click links the
            // current account to a platform login.
            if(Starter.GetStartStep() < Starter.K.Step.Inited)
            {
                Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.EnableButton));
                Api.Process.SendSignal("SelectLogin");
                UnShowGroup(K.Group.SelectLogin);
            }
            else
            {
                if(_loginCallBack == null)
                {
                    // Called by the login provider with the user id, access token and id token. It
                    // sends an AccountLink request. A null response returns early and leaves
                    // SelectLogin open. Any other response closes SelectLogin after its branch
                    // runs.
                    _loginCallBack = new System.Action<string,string,string>((userId, accessToken, idToken) => {
                        global::Server.Instance.AddPacket(P.AccountLink.Req.GetFromPool(userId, accessToken, idToken), 
                        new System.Action<P.IRes>((resRaw) => {
                            if(resRaw == null)
                            {
                                return;
                            }

                            if(resRaw.Result == Server.Err.Success)
                            {
                                G.UserId = userId;
                                G.Token = accessToken;
                                G.IdToken = idToken;
                                // After a link, the login type is worked out again from the user
                                // id's CA: Google gives Google, Guest gives None, Apple gives
                                // GameCenter, and any other CA falls back to Google. The new
                                // credentials are then saved to disk.
                                var ca =  Casting.GetCAFromUserId(G.UserId);
                                if(ca == Server.CA.Google)
                                {
                                    global::UI.G.LoginType = Api.Game.LogInType.Google;
                                }
                                else if(ca == Server.CA.Guest)
                                {
                                    global::UI.G.LoginType = Api.Game.LogInType.None;
                                }
                                else if(ca == Server.CA.Apple)
                                {
                                    global::UI.G.LoginType = Api.Game.LogInType.GameCenter;
                                }
                                else
                                {
                                    global::UI.G.LoginType = Api.Game.LogInType.Google;
                                }
                                Api.LogInManager.Instance.SetLogInInfoAtDisk(G.UserId,G.Token, G.IdToken);
                                Group.OptionWindow.ExternCall.SetLogoutBtn();
                                OpenPopupWindow(Game.PopupType.LinkComplete);
                            }
                            else if(resRaw.Result == Server.Err.AlreadyLinkedAccount)
                            {
                                OpenPopupWindow(Game.PopupType.AlreadyLinkedAccount);
                                // The account is already linked elsewhere, so the provider session
                                // that was just opened is logged out again, picked by the current
                                // login type. No stored credentials change on this path.
                                if(global::UI.G.LoginType == Api.Game.LogInType.Google) 
                                {
                                    Api.GPGSManager.Instance.LogOutWhenLogIn();
                                } 
                                else if(global::UI.G.LoginType == Api.Game.LogInType.FaceBook) 
                                {
                                    Api.FaceBookManager.Instance.LogOutWhenLogIn();
                                }
                                else if(global::UI.G.LoginType == Api.Game.LogInType.GameCenter) 
                                {
                                
                                    Api.GameCenterManager.Instance.LogOutWhenLogIn2();
                                }
                            }
                            UnShowGroup(K.Group.SelectLogin);
                        }),
                        3,
                        4000
                        );
                    });
                }
                // None and Guest stop here without contacting a provider. After startup, a guest
                // choice therefore only sets LoginType.
                if(global::UI.G.LoginType == Api.Game.LogInType.None)
                {
                    return;     
                }
                if(global::UI.G.LoginType == Api.Game.LogInType.Google)
                {
                    // The provider login runs as a coroutine on this MonoBehaviour and calls
                    // _loginCallBack when it succeeds.
                    StartCoroutine(Api.GPGSManager.Instance.LoginV2(_loginCallBack));
                }
                else if(global::UI.G.LoginType == Api.Game.LogInType.FaceBook)
                {  
                    StartCoroutine(Api.FaceBookManager.Instance.LoginV2(_loginCallBack));  
                }
                else if(global::UI.G.LoginType == Api.Game.LogInType.GameCenter) 
                {
                    StartCoroutine(Api.GameCenterManager.Instance.LoginV2(_loginCallBack));
                }
                else if(global::UI.G.LoginType == Api.Game.LogInType.Guest) 
                {
                    return;
                }
            }
        }
        /// <summary>
        /// StartEnd 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromGameStartEnd(Group.GameStartEnd.FromGroupInner.StartEnd param) 
        {
            // Called when the start overlay finishes. Play begins only now, in the group picked by
            // FocusGameType, and the overlay closes. A value that matches no case still closes the
            // overlay.
            switch(G.Game.FocusGameType)
            {
            case Game.MiniGame.Mine:
                {
                    Group.GemStoneMine.ExternCall.GameStart();
                }
                break;
            case Game.MiniGame.Catch:
                {
                    Group.GemStoneCatch.ExternCall.GameStart();
                }
                break;
            case Game.MiniGame.Runner:
                {
                    Group.DessertRunner.ExternCall.GameStart();
                }
                break;
            case Game.MiniGame.Star:
                {
                    Group.ShiningStar.ExternCall.GameStart();
                }
                break;
            case Game.MiniGame.House:
                {
                    Group.PenguinHouse.ExternCall.GameStart();
                }
                break;
            }
            UnShowGroup(K.Group.GameStartEnd);
        }
        /// <summary>
        /// GameOverEnd 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromGameStartEnd(Group.GameStartEnd.FromGroupInner.GameOverEnd param) 
        {
            // Called when the game-over overlay finishes. The focused game is asked to send its
            // result, which comes back through that game's Send…Result handler.
            switch(G.Game.FocusGameType)
            {
            case Game.MiniGame.Mine:
                {
                    Group.GemStoneMine.ExternCall.SendResult();
                }
                break;
            case Game.MiniGame.Catch:
                {
                    Group.GemStoneCatch.ExternCall.SendResult();
                }
                break;
            case Game.MiniGame.Runner:
                {
                    Group.DessertRunner.ExternCall.SendResult();
                }
                break;
            case Game.MiniGame.Star:
                {
                    Group.ShiningStar.ExternCall.SendResult();
                }
                break;
            case Game.MiniGame.House:
                {
                    Group.PenguinHouse.ExternCall.SendResult();
                }
                break;
            }
            UnShowGroup(K.Group.GameStartEnd); 
        }
        /// <summary>
        /// PauseShiningStarButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromShiningStar(Group.ShiningStar.FromGroupInner.PauseShiningStarButtonClick param) 
        {
            ShowPauseWindow(true);  
        }
        /// <summary>
        /// ShiningStarGameState 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromShiningStar(Group.ShiningStar.FromGroupInner.ShiningStarGameState param) 
        {
            // The ShiningStar game reports start or end through param.play. Its clear flag is
            // always passed as false.
            ShowStartOrGameOver(param.play,false); 
        }
        /// <summary>
        /// SendShiningStarResult 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromShiningStar(Group.ShiningStar.FromGroupInner.SendShiningStarResult param) 
        {
            // The counters go to the request in this order: gold stars, silver stars, bombs,
            // phase.
            int[] gameInfo = {param.GoldStar, param.SilverStar, param.Bomb, param.Phase };
            global::Server.Instance.AddPacket(
                P.StarGameResult.Req.GetFromPool(gameInfo, param.Score, param.PlayTime), 
                new System.Action<P.IRes>((resRaw) => {
                    P.StarGameResult.Res res = (P.StarGameResult.Res)resRaw;
                    if(res == null)
                    {
                        res = new P.StarGameResult.Res();
                        res.Result = Server.Err.Unknown;
                    }
                    switch(res.Result)
                    {
                    case Server.Err.Success:
                        // Success closes the round: the key is reset to 0 and the game group
                        // closes before the result is stored and ResultGame is shown.
                        G.MiniGameKey = 0;
                        UnshowMinigames();
                        // The score shown and stored is the one the server returns, not the score
                        // in param.
                        G.Game.ResultScore = res.Score;
                        global::T.Data.LocalStar t = new global::T.Data.LocalStar();
                        t.Score = res.Score;
                        t.RecordTime = DateTime.UtcNow;
                        // Local top-30 list: the new entry is added and the list sorted with
                        // _comparer. If that makes 31 entries, the last one is removed. For
                        // example, 30 stored plus 1 new is 31, and after sorting index 30 is
                        // removed. If the new entry itself sorts last, it is the one removed,
                        // IndexOf returns -1 and LocalRank becomes 0.
                        var stars = UserData.Instance.LocalStarValue.Ranks;
                        if(stars == null)
                        {
                            stars = new List<global::T.Data.LocalRanking>();
                        }
                        stars.Add(t);
                        stars.Sort(_comparer);
                        int count = stars.Count;
                        if(count > 30)
                        {
                            stars.RemoveAt(count - 1);
                        }
                        UserData.Instance.LocalStarValue.Ranks = stars;
                        // The list is saved to disk right away under its own data kind, so it
                        // survives a restart even if the result screen is never closed.
                        global::Utl.BsData.SaveUserDataAtDisk(global::T.IBsData.Kind.Ud_LocalStar);
                        int newIndex = stars.IndexOf(t);
                        G.Game.LocalRank = newIndex + 1;
                        G.Game.IsNewRecord = res.NewRecord;
                        // Only a new record calls InitHasRankingList for the focused game type.
                        if(res.NewRecord)
                        {
                            Melvania.Game.F.InitHasRankingList(G.Game.FocusGameType);
                        }
                        G.Game.GameRank = res.GameRank;
                        G.Game.TotalRank = res.TotalRank;

                        ShowMiniGameResult();
                        break;
                    // Both failure popups lead to the OK handler, which hides any open minigame
                    // and returns to the main menu.
                    case Server.Err.InvalidReqValue:
                        G.Game.FocusPopupType = Game.PopupType.InvalidMiniGameResult;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    default:
                        G.Game.FocusPopupType = Game.PopupType.UnknownErrorMiniGameResult;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    }
                }),
                3,
                4000
            );
        }
        /// <summary>
        /// DessertRunnerGameState 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromDessertRunner(Group.DessertRunner.FromGroupInner.DessertRunnerGameState param) 
        {
            // DessertRunner reports start or end through param.play. A game over always plays the
            // over sound, because clear is fixed to false.
            ShowStartOrGameOver(param.play,false);
        }
        /// <summary>
        /// PauseDessertRunnerButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromDessertRunner(Group.DessertRunner.FromGroupInner.PauseDessertRunnerButtonClick param) 
        {
            // Pause reaches this game only through its own button or app backgrounding, because
            // ActionEscape ignores Escape while DessertRunner is showing.
            ShowPauseWindow(true);            
        }
        /// <summary>
        /// SendDessertRunnerResult 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromDessertRunner(Group.DessertRunner.FromGroupInner.SendDessertRunnerResult param) 
        {
            // The four step values go to the request in this order, together with the question
            // time and play time.
            int[] queInfo = { param.Step1, param.Step2, param.Step3, param.Step4};
            global::Server.Instance.AddPacket(
                P.RunnerGameResult.Req.GetFromPool(queInfo, param.Score, param.QuestionTime, param.PlayTime), 
                new System.Action<P.IRes>((resRaw) => {
                    P.RunnerGameResult.Res res = (P.RunnerGameResult.Res)resRaw;
                    if(res == null)
                    {
                        res = new P.RunnerGameResult.Res();
                        res.Result = Server.Err.Unknown;
                    }
                    switch(res.Result)
                    {
                    case Server.Err.Success:
                        G.MiniGameKey = 0;
                        UnshowMinigames();
                        G.Game.ResultScore = res.Score; 

                        global::T.Data.LocalRunner t = new global::T.Data.LocalRunner();
                        t.Score = res.Score;
                        t.RecordTime = DateTime.UtcNow;
                        // Same top-30 handling as the other games, kept under LocalRunnerValue and
                        // saved as Ud_LocalRunner. The local name 'stars' here refers to the
                        // runner list.
                        var stars = UserData.Instance.LocalRunnerValue.Ranks;
                        if(stars == null)
                        {
                            stars = new List<global::T.Data.LocalRanking>();
                        }
                        stars.Add(t);
                        stars.Sort(_comparer);
                        int count = stars.Count;
                        if(count > 30)
                        {
                            stars.RemoveAt(count - 1);
                        }
                        UserData.Instance.LocalRunnerValue.Ranks = stars;
                        global::Utl.BsData.SaveUserDataAtDisk(global::T.IBsData.Kind.Ud_LocalRunner);
                        
                        int newIndex = stars.IndexOf(t);
                        // LocalRank is 1-based: index 0 after sorting becomes rank 1.
                        G.Game.LocalRank = newIndex + 1;
                        G.Game.IsNewRecord = res.NewRecord;
                        if(res.NewRecord)
                        {
                            Melvania.Game.F.InitHasRankingList(G.Game.FocusGameType);
                        }
                        G.Game.GameRank = res.GameRank;
                        G.Game.TotalRank = res.TotalRank;

                        ShowMiniGameResult();
                        break;
                    case Server.Err.InvalidReqValue:
                        G.Game.FocusPopupType = Game.PopupType.InvalidMiniGameResult;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    default:
                        G.Game.FocusPopupType = Game.PopupType.UnknownErrorMiniGameResult;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    }
                }),
                3,
                4000
            );
        }
        /// <summary>
        /// GemStoneCatchGameState 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromGemStoneCatch(Group.GemStoneCatch.FromGroupInner.GemStoneCatchGameState param) 
        {
            // GemStoneCatch reports start or end through param.play. Its clear flag is fixed to
            // false.
            ShowStartOrGameOver(param.play,false);
        }
        /// <summary>
        /// PauseGemStoneCatchButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromGemStoneCatch(Group.GemStoneCatch.FromGroupInner.PauseGemStoneCatchButtonClick param) 
        {
            ShowPauseWindow(true);  
        }
        /// <summary>
        /// SendGemStoneCatchResult 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromGemStoneCatch(Group.GemStoneCatch.FromGroupInner.SendGemStoneCatchResult param) 
        {
            // ComboInfo arrives as a JSON string and is parsed into an int array before the
            // request is built.
            int[] combo = TORTEVIO.Json.F.ToObject<int[]>(param.ComboInfo);
            global::Server.Instance.AddPacket(
                P.CatchGameResult.Req.GetFromPool(combo, param.Score, param.IlenoarCount, param.PlayTime), 
                new System.Action<P.IRes>((resRaw) => {
                    P.CatchGameResult.Res res = (P.CatchGameResult.Res)resRaw;
                    if(res == null)
                    {
                        res = new P.CatchGameResult.Res();
                        res.Result = Server.Err.Unknown;
                    }
                    switch(res.Result)
                    {
                    case Server.Err.Success:
                        G.MiniGameKey = 0;
                        UnshowMinigames();
                        G.Game.ResultScore = res.Score; 
                        global::T.Data.LocalCatch t = new global::T.Data.LocalCatch();
                        t.Score = res.Score;
                        t.RecordTime = DateTime.UtcNow;
                        // Same top-30 handling under LocalCatchValue, saved as Ud_LocalCatch. A
                        // null Ranks list starts a new empty list.
                        var stars = UserData.Instance.LocalCatchValue.Ranks;
                        if(stars == null)
                        {
                            stars = new List<global::T.Data.LocalRanking>();
                        }
                        stars.Add(t);
                        stars.Sort(_comparer);
                        int count = stars.Count;
                        if(count > 30)
                        {
                            stars.RemoveAt(count - 1);
                        }
                        UserData.Instance.LocalCatchValue.Ranks = stars; 
                        global::Utl.BsData.SaveUserDataAtDisk(global::T.IBsData.Kind.Ud_LocalCatch);
                        
                        int newIndex = stars.IndexOf(t);
                        G.Game.LocalRank = newIndex + 1;
                        G.Game.IsNewRecord = res.NewRecord;
                        if(res.NewRecord)
                        {
                            Melvania.Game.F.InitHasRankingList(G.Game.FocusGameType);
                        }
                        G.Game.GameRank = res.GameRank;
                        G.Game.TotalRank = res.TotalRank;

                        ShowMiniGameResult();
                        break;
                    case Server.Err.InvalidReqValue:
                        G.Game.FocusPopupType = Game.PopupType.InvalidMiniGameResult;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    default:
                        G.Game.FocusPopupType = Game.PopupType.UnknownErrorMiniGameResult;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    }
                }),
                3,
                4000
            );
        }
        /// <summary>
        /// GemStoneMineGameState 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromGemStoneMine(Group.GemStoneMine.FromGroupInner.GemStoneMineGameState param) 
        {
            // The only game that forwards a real clear flag, so a cleared mine game plays the
            // clear sound instead of the over sound.
            ShowStartOrGameOver(param.Play, param.Clear);
        }
        /// <summary>
        /// PauseGemStoneMineButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromGemStoneMine(Group.GemStoneMine.FromGroupInner.PauseGemStoneMineButtonClick param) 
        {
            ShowPauseWindow(true);
        }
        /// <summary>
        /// SendGemStoneMineResult 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromGemStoneMine(Group.GemStoneMine.FromGroupInner.SendGemStoneMineResult param) 
        {
            // The mine result passes collect count, nazar count, score, remaining time and play
            // time, in that order.
            global::Server.Instance.AddPacket(
                P.MineGameResult.Req.GetFromPool(param.CollectCount, param.NazarCount, param.Score, param.RemainTime, param.PlayTime), 
                new System.Action<P.IRes>((resRaw) => {
                    P.MineGameResult.Res res = (P.MineGameResult.Res)resRaw;
                    if(res == null)
                    {
                        res = new P.MineGameResult.Res();
                        res.Result = Server.Err.Unknown;
                    }
                    switch(res.Result)
                    {
                    case Server.Err.Success:
                        G.MiniGameKey = 0;
                        UnshowMinigames();
                        G.Game.ResultScore = res.Score;
                        global::T.Data.LocalMine t = new global::T.Data.LocalMine();
                        t.Score = res.Score;
                        t.RecordTime = DateTime.UtcNow;
                        // Same top-30 handling under LocalMineValue, saved as Ud_LocalMine.
                        var stars = UserData.Instance.LocalMineValue.Ranks;
                        if(stars == null)
                        {
                            stars = new List<global::T.Data.LocalRanking>();
                        }
                        stars.Add(t);
                        stars.Sort(_comparer);
                        int count = stars.Count;
                        if(count > 30)
                        {
                            stars.RemoveAt(count - 1);
                        }
                        UserData.Instance.LocalMineValue.Ranks = stars;
                        global::Utl.BsData.SaveUserDataAtDisk(global::T.IBsData.Kind.Ud_LocalMine);
                        int newIndex = stars.IndexOf(t);
                        G.Game.LocalRank = newIndex + 1;
                        G.Game.IsNewRecord = res.NewRecord;
                        if(res.NewRecord)
                        {
                            Melvania.Game.F.InitHasRankingList(G.Game.FocusGameType);
                        }
                        G.Game.GameRank = res.GameRank;
                        G.Game.TotalRank = res.TotalRank;

                        ShowMiniGameResult();
                        break;
                    case Server.Err.InvalidReqValue:
                        G.Game.FocusPopupType = Game.PopupType.InvalidMiniGameResult;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    default:
                        G.Game.FocusPopupType = Game.PopupType.UnknownErrorMiniGameResult;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    }
                }),
                3,
                4000
            );
        }
        /// <summary>
        /// LeaveGame 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromPenguinHouse(Group.PenguinHouse.FromGroupInner.LeaveGame param) 
        {
            // Uses the shared LeaveGame path, which closes PenguinHouse when it is the focused
            // game and then returns to the main menu.
            LeaveGame();
        }
        /// <summary>
        /// PausePenguinHouseButtonClick 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromPenguinHouse(Group.PenguinHouse.FromGroupInner.PausePenguinHouseButtonClick param) 
        {
            ShowPauseWindow(true);
        }
        /// <summary>
        /// PenguinHouseGameState 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromPenguinHouse(Group.PenguinHouse.FromGroupInner.PenguinHouseGameState param) 
        {
            // PenguinHouse reports start or end through param.play. Its clear flag is fixed to
            // false.
            ShowStartOrGameOver(param.play,false); 
        }
        /// <summary>
        /// SendPenguinHouseResult 오면 이런일을 합니다 .
        /// </summary>
        /// <param name="param">Parameter.</param>
        protected override void CalledFromPenguinHouse(Group.PenguinHouse.FromGroupInner.SendPenguinHouseResult param) 
        {
            // Parses ComboInfo from JSON the same way as GemStoneCatch, here through the shorter
            // Json.F name.
            int[] combo = Json.F.ToObject<int[]>(param.ComboInfo);
            global::Server.Instance.AddPacket(
                P.HouseGameResult.Req.GetFromPool(combo, param.Score, param.FailedCount, param.PlayTime), 
                new System.Action<P.IRes>((resRaw) => {
                    P.HouseGameResult.Res res = (P.HouseGameResult.Res)resRaw;
                    if(res == null)
                    {
                        res = new P.HouseGameResult.Res();
                        res.Result = Server.Err.Unknown;
                    }
                    switch(res.Result)
                    {
                    case Server.Err.Success:
                        G.MiniGameKey = 0;
                        UnshowMinigames();
                        G.Game.ResultScore = res.Score; 
                        global::T.Data.LocalHouse t = new global::T.Data.LocalHouse();
                        t.Score = res.Score;
                        t.RecordTime = DateTime.UtcNow;
                        // Same top-30 handling under LocalHouseValue, saved as Ud_LocalHouse,
                        // followed by the shared rank and new-record fields and the result screen.
                        var stars = UserData.Instance.LocalHouseValue.Ranks;
                        if(stars == null)
                        {
                            stars = new List<global::T.Data.LocalRanking>();
                        }
                        stars.Add(t);
                        stars.Sort(_comparer);
                        int count = stars.Count;
                        if(count > 30)
                        {
                            stars.RemoveAt(count - 1);
                        }
                        UserData.Instance.LocalHouseValue.Ranks = stars;
                        global::Utl.BsData.SaveUserDataAtDisk(global::T.IBsData.Kind.Ud_LocalHouse);
                        int newIndex = stars.IndexOf(t);
                        G.Game.LocalRank = newIndex + 1;
                        G.Game.IsNewRecord = res.NewRecord;
                        if(res.NewRecord)
                        {
                            Melvania.Game.F.InitHasRankingList(G.Game.FocusGameType);
                        }
                        G.Game.GameRank = res.GameRank;
                        G.Game.TotalRank = res.TotalRank;

                        ShowMiniGameResult();
                        break;
                    case Server.Err.InvalidReqValue:
                        G.Game.FocusPopupType = Game.PopupType.InvalidMiniGameResult;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    default:
                        G.Game.FocusPopupType = Game.PopupType.UnknownErrorMiniGameResult;
                        ShowGroup(TORTEVIO.UI.K.Group.PopupWindow); 
                        break;
                    }
                }),
                3,
                4000
            );
        }
    }
}
