using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;


namespace S
{
    public sealed class UnityAdsManager : MonoBehaviour
    {
        /// <summary>
        /// Order matters: values before End are tried in order by the fallback loop; AdColony lies
        /// after End and is never tried.
        /// </summary>
        public enum AdsKind
        {
            UnityAds,
            End,
            AdColony,
        }
        private static UnityAdsManager gInstance = null;

        /// <summary>
        /// Arrays are indexed by AdsKind, so index 0 must hold the UnityAds id.
        /// </summary>
        public string[] iosAppIds = { "YOUR_IOS_GAME_ID" };
        public string[] aosAppIds = { "YOUR_ANDROID_GAME_ID" };
        public string[][] iosPlacementIds = new string[][]
        {
            new string[] { "rewardedVideo"},
        };

        public string[][] aosPlacementIds = new string[][]
        {
            new string[] { "rewardedVideo"},
        };

        public static string[] appIds;
        public static string[][] placementIds;

        T.GameObjectEvents _gameObjectEvents;
        public bool _isSuccessShowAdColony = true;


        static bool s_AdColonyAdsInited = false;

        static private UnityAdsManager Instance
        {
            get
            {
                Utl.DevCheck.AssertSingtonInstanceMustBeInitialized(gInstance);
                return gInstance;
            }
        }

        bool _isLowMode = false;
        IEnumerator Start()
        {
            // The singleton is set in Start, not Awake, so Instance cannot be used by other
            // scripts' Awake methods.
            Utl.DevCheck.AssertSingtonInstanceMustBeNull(gInstance);
            gInstance = this;

            Init();
            _gameObjectEvents = new T.GameObjectEvents(this);
            _gameObjectEvents.Registe<E.SetOption>(e =>
            {
                if (e.Type == TORTEVIO.Option.OptionType.LowMode)
                {
                    _isLowMode = e.Enabled;
                }
            }).Registe<E.ShowAds>(e =>
            {
                bool isShow = ShowyAds(AdsKind.UnityAds, AdsKind.End);
                if (isShow == false)
                {
                    TORTEVIO.UI.UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.UnableToViewAds);
                }
            });
            _gameObjectEvents.EndRegiste();
            Api.Process.SendSignal<UnityAdsManager>();
            yield return null;
            // Reads the saved optimization setting after one frame; a SetOption event can still
            // override it later.
            if (LocalDisk.Instance != null && LocalDisk.Instance.OptionValue != null)
            {
                _isLowMode = (LocalDisk.Instance.OptionValue.Optimization == TORTEVIO.Option.Optimization.Low);
            }
        }

        void Init()
        {
            // iOS builds use the iOS ids; all other builds use the Android ids.
#if UNITY_IOS
            appIds = iosAppIds;
            placementIds = iosPlacementIds;
#else
            appIds = aosAppIds;
            placementIds = aosPlacementIds;
#endif

            // Initializes with the UnityAds slot, index 0, of appIds.
            Advertisement.Initialize(appIds[(int)AdsKind.UnityAds]);
        }

        /// <summary>
        /// preferKind is ignored; UnityAds is checked first, then every kind before End.
        /// </summary>
        public static ShowAdsInfo GetAdsKindShowAds(AdsKind preferKind)
        {
            ShowAdsInfo retInfo = new ShowAdsInfo();
            retInfo.IsValid = false;           
            GetUnityAdsValidPlacementId(ref retInfo);

            if (retInfo.IsValid == false)
            {
                for (int ii = 0; ii < (int)(AdsKind.End); ++ii)
                {
                    AdsKind kind = (AdsKind)ii;
                    switch (kind)
                    {
                        case AdsKind.UnityAds:
                            GetUnityAdsValidPlacementId(ref retInfo);
                            break;                        
                        default:
                            break;
                    }
                    if (retInfo.IsValid == true)
                    {
                        break;
                    }
                }
            }
            return retInfo;
        }

        /// <summary>
        /// With a forceView other than End, returns false when the ready ad is of another kind, but
        /// ViewAds is already set by then.
        /// </summary>
        public bool ShowyAds(AdsKind preferKind = AdsKind.UnityAds, AdsKind forceView = AdsKind.End)
        {
            ShowAdsInfo retInfo = GetAdsKindShowAds(preferKind);
            if (retInfo.IsValid == true)
            {
                UI.G.ViewAds = true;
                if(forceView != AdsKind.End)
                {
                    if (retInfo.AdsKind != forceView) { return false; }
                }
                // Removes the frame cap while the ad plays; OnShowResult restores 30 or 45.
                Application.targetFrameRate = -1;
                ShowOptions options = new ShowOptions();
                options.resultCallback = OnShowResult;
                Advertisement.Show(retInfo.PlacementId, options);
                return true;
            }
            return false;
        }
        void OnApplicationPause(bool pauseStatus)
        {
            _isSuccessShowAdColony = true;
        }

        public static void GetUnityAdsValidPlacementId(ref ShowAdsInfo info)
        {
            // Picks the first ready placement; when none is ready, info stays unchanged.
            foreach(var placementId in placementIds[(int)(AdsKind.UnityAds)])
            {
                if (Advertisement.IsReady(placementId) == true)
                {
                    info.IsValid = true;
                    info.AppID = appIds[(int)AdsKind.UnityAds];
                    info.AdsKind = AdsKind.UnityAds;                    
                    info.PlacementId = placementId;
                    return;
                }
            }
        }

        public struct ShowAdsInfo
        {
            public bool IsValid;
            public string AppID;
            public AdsKind AdsKind;
            public string PlacementId;
        }

        public void OnShowResult(ShowResult ret)
        {
            UI.G.ViewAds = false;
            // Low mode caps the frame rate at 30, otherwise at 45.
            Application.targetFrameRate = _isLowMode == true ? 30 : 45;
            switch (ret)
            {
                case ShowResult.Finished:
                    TORTEVIO.UI.UIVVMgr.Me.AdsResult(true);
                    break;
                // Skipped and failed ads both count as no reward.
                default:
                    TORTEVIO.UI.UIVVMgr.Me.AdsResult(false);
                    break;
            }
        }        
    }
}
