using UnityEngine;
using System;
using System.Collections;
using Newtonsoft.Json.Linq;

namespace Api
{
	public class GPGSManager : MonoBehaviour
	{
        private static GPGSManager gInstance;
        public static GPGSManager Instance
        {
            get
            {
                Utl.DevCheck.AssertSingtonInstanceMustBeInitialized(gInstance);
                return gInstance;
            }
        }

        /// <summary>
        /// GPGS must be initialized and activated in Awake so Social calls made in Start or later
        /// go to Play Games.
        /// </summary>
        void Awake()
        {
            Utl.DevCheck.AssertSingtonInstanceMustBeNull(gInstance);
            gInstance = this;

            InitializeGPGS();
        }

        /// <summary>
        /// Play Games features are allowed only when the service is enabled and the purchase store
        /// is Google Play with Play Services present.
        /// </summary>
        public bool CanUserGooglePlayAchievementOrRanking()
        {
            if (!TORTEVIO.App.Act.IsUseService(TORTEVIO.App.K.UseService.GooglePlay))
            {
                return false;
            }
            // On the App Store build this returns false unless the player logged in with Google;
            // even then the final return is false.
            if (C.PurchaseStore == TORTEVIO.Server.PurchaseStore.AppStore && UI.G.LoginType != Game.LogInType.Google)
            {
                return false;
            }
            if (C.PurchaseStore == TORTEVIO.Server.PurchaseStore.GooglePlay)
            {
                return IsPlayServicesAvailable();
            }
            return false;
        }

        T.GameObjectEvents _gameObjectEvents;
        IEnumerator Start()
        {
            _gameObjectEvents = new T.GameObjectEvents(this);
            // Sign-in starts only on ReadyToPlay, and only when Play Services are installed, to
            // avoid prompting before the game is ready.
            _gameObjectEvents.Registe<E.ReadyToPlay>(e =>
            {
                if (IsPlayServicesAvailable())
                {
                    GPGSauthenticate();
                }
            });
            yield return null;
            // Registration must end before the readiness signal is sent.
            _gameObjectEvents.EndRegiste();
            Api.Process.SendSignal<GPGSManager>();
        }

        void Update()
        {
        }

        private void GPGSauthenticate()
        {
            // Skips sign-in when Play Games features are not permitted on this store or service
            // setup.
            if (!CanUserGooglePlayAchievementOrRanking()) { return; }
            
            if (!Social.localUser.authenticated)
            {
                Social.localUser.Authenticate((bool result) =>
                {
                    Debug.LogFormat("GpgLogin start result = {0}", result.ToString());
                });
            }
        }

        void SendAchievement( string achievemntId)
        {
            // Achievements are always reported as fully unlocked (100 percent); the result
            // callback is ignored.
            if (!TORTEVIO.App.Act.IsUseService(TORTEVIO.App.K.UseService.GooglePlay)) { return; }
            if (!Social.localUser.authenticated) { return; }
            Social.ReportProgress(achievemntId, 100.0f, success => { });
        }

        void SendLeaderBoard(long score, string leaderBoardId)
        {
            if (!CanUserGooglePlayAchievementOrRanking()) { return; }
            if (!Social.localUser.authenticated) { return; }

            Social.ReportScore(score,leaderBoardId, success => { });
        }

        public IEnumerator GetEmail(string endSignal)
        {
            // Shares the signal name with LoginV2IdToken, so both running at once would wake each
            // other.
            string tempSignal = "Loginv2 Signal";
            if (!Social.localUser.authenticated)
            {
                Social.localUser.Authenticate((bool result) =>
                {
                    // Signals whether or not authentication succeeded; the email poll below
                    // handles failure.
                    Process.SendSignal(tempSignal);
                });
                yield return Wait.Signal(tempSignal);
            }

            int tryCount = 0;
            // Polls up to 17 times at 0.2 s (about 3.4 s) because the email may arrive after
            // authentication reports done.
            while (string.IsNullOrEmpty(GooglePlayGames.PlayGamesPlatform.Instance.GetUserEmail()) == true)
            {
                if (tryCount > 15)
                {
                    break;
                }
                ++tryCount;
                yield return Wait.Seconds(0.2f);
            }
            G.EMail = GooglePlayGames.PlayGamesPlatform.Instance.GetUserEmail();
            // A missing email is stored as an empty string so Disk and later reads never see null.
            if (G.EMail == null) { G.EMail = string.Empty; }

            Disk.SetString("Email", G.EMail);
            // Forces PlayerPrefs to disk now so the email survives a crash or kill before the
            // normal save.
            PlayerPrefs.Save();
            for (int ii = 0; ii < 3; ++ii)
                yield return null;
            Process.SendSignal(endSignal);
        }
        
        // 특정앱 전용
        public IEnumerator LoginV2ForAccessToken(Action<string, string, string> setDiskCallBack)
        {
            yield return null;
            setDiskCallBack(string.Empty, string.Empty, string.Empty);
        }

        // 구글 권장
        public IEnumerator LoginV2IdToken(Action<string, string, string> setDiskCallBack)
        {
            string tempSignal = "Loginv2 Signal";
            if (!Social.localUser.authenticated)
            {
                Social.localUser.Authenticate((bool result) =>
                {
                    Process.SendSignal(tempSignal);
                });
                yield return Wait.Signal(tempSignal);
            }

            int tryCount = 0;
            // Same polling window as GetEmail, about 3.4 s for the ID token to arrive.
            while (string.IsNullOrEmpty(GooglePlayGames.PlayGamesPlatform.Instance.GetIdToken()) == true)
            {
                if (tryCount > 15)
                {
                    // On timeout the player is signed out so the retry from the LoginAgain popup
                    // starts a fresh sign-in.
                    if (Social.localUser.authenticated)
                    {
                        ((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut();
                    }
                    TORTEVIO.UI.UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.LoginAgain);
                    // Ends without calling setDiskCallBack; the caller receives no result on this
                    // path.
                    yield break;                    
                }
                ++tryCount;
                yield return Wait.Seconds(0.2f);
            }
            string idToken = GooglePlayGames.PlayGamesPlatform.Instance.GetIdToken();
            // Asks the Google tokeninfo endpoint to verify the token; its "sub" field is the
            // stable Google user id.
            var www = new WWW(string.Format("https://www.googleapis.com/oauth2/v3/tokeninfo?id_token={0}", idToken));
            yield return www;

            string userId = string.Empty;
            try
            {
                // The parse or the cast fails on a failed request or an unexpected response shape;
                // the popup is shown but the callback still runs with an empty user id.
                userId = (string)JObject.Parse(www.text)["sub"];
            }
            catch (Exception)
            {
                TORTEVIO.UI.UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.LoginAgain);                
            }
            // Arguments are (user id, unused, id token), matching the other LoginV2
            // implementations.
            setDiskCallBack(userId, string.Empty, idToken);
        }

        public IEnumerator LoginV2(Action<string, string, string> setDiskCallBack)
        {
            // Only this publisher on iOS takes the access-token path, which reports empty values.
            if (TORTEVIO.App.Act.Publisher == TORTEVIO.App.K.Publisher.LandeVoGames && TORTEVIO.App.Act.Plaform == TORTEVIO.App.K.Plaform.IOS)
            {
                yield return StartCoroutine(LoginV2ForAccessToken(setDiskCallBack));
            }
            else
            {
                yield return StartCoroutine(LoginV2IdToken(setDiskCallBack));
            }
        }

        public void LogOutWhenLogIn()
        {
            if (Social.localUser.authenticated)
            {
                ((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut();
            }
        }

        public void InitializeGPGS()
        {
            GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().RequestEmail().RequestIdToken().Build();
            GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
            GooglePlayGames.PlayGamesPlatform.Activate();
        }

        public bool IsPlayServicesAvailable()
        {
            // Queries the Android GoogleApiAvailability class directly; this works only on
            // Android, and a result code of 0 means available.
            AndroidJavaClass playServices = new AndroidJavaClass("com.google.android.gms.common.GoogleApiAvailability");
            AndroidJavaObject googleAPIInstance = playServices.CallStatic<AndroidJavaObject>("getInstance");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            int resultCode = googleAPIInstance.Call<int>("isGooglePlayServicesAvailable", jo);
            return (resultCode == 0);
        }
    }
}
