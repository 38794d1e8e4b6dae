using System.Collections;
using UnityEngine;
using TORTEVIO.UI;
using TORTEVIO.Server;

/// <summary>
/// Login of the player (login choice, Login packet, nickname, country), logout and reconnect,
/// leaving the game, and the end of each frame for the event queue.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// The nickname a player has until one is chosen.
    /// </summary>
    const string DefaultNickname = "(default)";
    const string LoginSignal = "Login";

    static GameManager gInstance;
    public static GameManager Instance
    {
        get
        {
            Utl.DevCheck.AssertSingtonInstanceMustBeInitialized(gInstance);
            return gInstance;
        }
    }

    static P.Login.Res gLoginRes;

    T.GameObjectEvents _gameObjectEvents;

    void Awake()
    {
        Utl.DevCheck.AssertSingtonInstanceMustBeNull(gInstance);
        gInstance = this;
    }

    IEnumerator Start()
    {
        StartCoroutine(UpdateAtLastFrame());

        _gameObjectEvents = new T.GameObjectEvents(this)
            .Registe<E.LogOut>(e => StartCoroutine(LogOut(e.IsLogoutLoadingPage)))
            .Registe<E.Reconnect>(e => StartCoroutine(SendLogin()));
        _gameObjectEvents.EndRegiste();

        Api.Process.SendSignal<GameManager>();
        yield return null;
    }

    /// <summary>
    /// At the end of every frame the events read in this frame are dropped and the ones raised
    /// during it become readable, so an event reaches its handlers in the next frame.
    /// </summary>
    IEnumerator UpdateAtLastFrame()
    {
        var endOfFrame = new WaitForEndOfFrame();
        while (true)
        {
            yield return endOfFrame;
            Api.Events.UpdateAtLastFrame();
        }
    }

    /// <summary>
    /// Without a saved login, shows SelectLogin and signs in with the kind the player picks
    /// (guest, or the platform's account), until a user id is had; then saves the login.
    /// </summary>
    public static IEnumerator UpdateLoginPanel()
    {
        while (string.IsNullOrEmpty(G.UserId))
        {
            UIVVMgr.Me.ShowGroup(TORTEVIO.UI.K.Group.SelectLogin);
            yield return Wait.Signal("SelectLogin");

            string userId = string.Empty;
            string accessToken = string.Empty;
            string idToken = string.Empty;
            System.Action<string, string, string> setLogin = (u, a, i) =>
            {
                userId = u;
                accessToken = a;
                idToken = i;
            };

            switch (UI.G.LoginType)
            {
                case Api.Game.LogInType.Guest:
                    userId = Api.GuestManager.Instance.MakeGuestId();
                    break;
                case Api.Game.LogInType.Google:
                    yield return Api.GPGSManager.Instance.LoginV2(setLogin);
                    break;
                case Api.Game.LogInType.GameCenter:
                    yield return Api.GameCenterManager.Instance.LoginV2(setLogin);
                    break;
                case Api.Game.LogInType.FaceBook:
                    yield return Api.FaceBookManager.Instance.LoginV2(setLogin);
                    break;
            }

            if (string.IsNullOrEmpty(userId))
            {
                UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.LoginAgain);
                continue;
            }

            G.UserId = userId;
            G.Token = accessToken;
            G.IdToken = idToken;
            Api.LogInManager.Instance.SetLogInInfoAtDisk(G.UserId, G.Token, G.IdToken);
        }
    }

    /// <summary>
    /// Logs in to the game server; then a player who has no nickname yet picks one
    /// (NicknameWindow), and one who has no country yet picks it (SelectCountryWindow). A guest is
    /// told that guests are not ranked.
    /// </summary>
    public static IEnumerator Login()
    {
        yield return SendLogin();
        Melvania.Starter.SetStartStep(Melvania.StartStep.TryCompleteLogin, 0.87f);

        var playerData = UserData.Instance.PlayerDataValue;
        if (playerData.Nickname == DefaultNickname)
        {
            UIVVMgr.Me.ShowGroup(TORTEVIO.UI.K.Group.NicknameWindow);
            yield return Wait.Signal("ChangeNickName");
        }

        // Country 0 (Global) is "none chosen yet" (SelectCountryWindow).
        if (playerData.Country == TORTEVIO.Option.Country.Global)
        {
            UIVVMgr.Me.ShowGroup(TORTEVIO.UI.K.Group.SelectCountryWindow);
            yield return Wait.Signal("ChangeCountry");
        }

        if (Melvania.Game.F.IsGuestMode(playerData.UserState))
        {
            UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.AlertGuest);
        }
    }

    /// <summary>
    /// Sends P.Login and takes the server secret that signs the later packets. A blocked
    /// account, an invalid Google token or another failure opens its popup, and the login goes
    /// no further.
    /// </summary>
    static IEnumerator SendLogin()
    {
        var loginPlatform = LoginPlatform.Eidtor;
#if UNITY_ANDROID
        loginPlatform = LoginPlatform.Android;
#elif UNITY_IPHONE
        loginPlatform = LoginPlatform.IOS;
#endif

        gLoginRes = null;
        var packet = global::Server.Instance.AddPacket(P.Login.Req.GetFromPool(SystemInfo.deviceUniqueIdentifier, loginPlatform, G.IdToken), rs =>
        {
            gLoginRes = rs as P.Login.Res;
            Api.Process.SendSignal(LoginSignal);
        }, 3, 4000);

        // A Login already in the queue answers for this one.
        if (packet == P.Packet.End)
        {
            yield break;
        }
        yield return Wait.Signal(LoginSignal);

        Err result = gLoginRes == null ? Err.Unknown : gLoginRes.Result;
        if (result == Err.Success && UserData.Instance.PlayerDataValue.UserState == UserState.Block)
        {
            result = Err.UserBlockState;
        }

        if (result != Err.Success)
        {
            switch (result)
            {
                case Err.UserBlockState:
                    G.IsBlockId = true;
                    UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.BlockAccount);
                    break;
                case Err.InvalidGoogleAccessToken:
                    G.IsInvalidGoogleToken = true;
                    UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.InvalidLoginInfo);
                    break;
                default:
                    UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.MustCloseGame);
                    break;
            }

            while (true)
            {
                yield return null;
            }
        }

        G.ServerSecret = gLoginRes.ServerSecret;
        G.IsLoginSuccess = true;
    }

    /// <summary>
    /// Signs the player out, forgets the saved login and runs the login again from the loading
    /// panel, as at start-up. isLogoutLoadingPage: the loading panel still has to be set back to
    /// its loading state.
    /// </summary>
    IEnumerator LogOut(bool isLogoutLoadingPage)
    {
        switch (UI.G.LoginType)
        {
            case Api.Game.LogInType.Google:
                Api.GPGSManager.Instance.LogOutWhenLogIn();
                break;
            case Api.Game.LogInType.FaceBook:
                Api.FaceBookManager.Instance.LogOutWhenLogIn();
                break;
            case Api.Game.LogInType.GameCenter:
                yield return Api.GameCenterManager.Instance.LogOutWhenLogIn();
                break;
        }
        Api.LogInManager.Instance.DeleteLogInInfoAtDisk();
        G.ServerSecret = 0;
        G.IsLoginSuccess = false;
        G.IsDestoryLoadingPanel = false;

        if (isLogoutLoadingPage)
        {
            TORTEVIO.UI.Group.LoadingPanel.ExternCall.SetReLogin();
        }
        foreach (TORTEVIO.UI.K.Group group in System.Enum.GetValues(typeof(TORTEVIO.UI.K.Group)))
        {
            if (group != TORTEVIO.UI.K.Group.Shadow && group != TORTEVIO.UI.K.Group.LoadingPanel)
            {
                UIVVMgr.Me.UnShowGroup(group);
            }
        }
        UIVVMgr.Me.ShowGroup(TORTEVIO.UI.K.Group.LoadingPanel);

        Melvania.Starter.SetStartStep(Melvania.StartStep.Step6_LoginGoogle, 0.8f);
        yield return UpdateLoginPanel();
        Melvania.Starter.SetStartStep(Melvania.StartStep.Step7_ReadUserDataLocal, 0.85f);
        yield return Login();
        Melvania.Starter.SetStartStep(Melvania.StartStep.Step9_WaitSceneLoadComplete, 0.9f);
        yield return null;
        Melvania.Starter.SetStartStep(Melvania.StartStep.Step10_WaitLoadingPanelToInGame, 0.95f);

        while (false == G.IsDestoryLoadingPanel)
        {
            yield return null;
        }
        Melvania.Starter.SetStartStep(Melvania.StartStep.Step11_CompleteAll, 1);
    }

    /// <summary>
    /// Saves the player's data and quits.
    /// </summary>
    public static void ExitGame()
    {
        Api.Game.OnApplicationQuite();
        Application.Quit();
    }
}
