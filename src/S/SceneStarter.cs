namespace S
{
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using TORTEVIO.UnityShare;
    using TORTEVIO.UI;
    using TORTEVIO.Scene;
    using TORTEVIO.Server;
    using Api;
    using T;
    using T.Unity;
    using Utl;
    using SceneManager = UnityEngine.SceneManagement.SceneManager;


    public class SceneStarter : MonoBehaviour
    {
        const float inchToCm = 2.54f;
        float dragThresholdCM = 0.33f;


        static SceneStarter gInstance;
        public static SceneStarter Instance
        {
            [System.Diagnostics.DebuggerStepThrough]
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                DevCheck.AssertSingtonInstanceMustBeInitialized<SceneStarter>(gInstance);
                return gInstance;
            }
        }

        GameObject[] _specialGameOejct = new GameObject[(int)SpecialGameObject.Size];

        private List<BaseScene> _scenes = null;
        bool _isCreatedMainLevel = false;

        private void Awake()
        {
            var unityScene = SceneManager.GetActiveScene();
            Scene current = Common.ParseEnum<Scene>(unityScene.name);
            string mainClassName = Utl.String.SceneClassName(current);

            if (gInstance == null)
            {
                Screen.orientation = ScreenOrientation.Portrait;
                _isCreatedMainLevel = true;
                gInstance = this;
            }
            else
                _isCreatedMainLevel = false;
        }

        public GameObject GetSpecialGameobject(SpecialGameObject type)
        {
            return _specialGameOejct[(int)type];
        }

        IEnumerator Start()
        {
            // 로고 화면 에서 모든 씬을 로드 하면서 로그인을 처리한한다.
            if (_isCreatedMainLevel)
            {
                // 디바이스의 화면 비율에 따라 카메라와 캔버스의 스케일 의 길이를 보정해준다. 
                UnityEngine.Camera.main.transform.localPosition = new Vector3(360, 640, -10);
                UnityEngine.Camera.main.orthographicSize = 640.0f;
                float normRate = 1.7777778f;
                float deviceRate = (float)Screen.height / (float)Screen.width;
                if (deviceRate > normRate)
                {
                    UnityEngine.Camera.main.orthographicSize = 360.0f * deviceRate;
                }

                Screen.orientation = ScreenOrientation.Portrait;

                // 스타트 어플리케이션이 호출 되기전 Static 초기화가 일어나지 않았음으로, Static Manager 초기화가 일어나지 않앗음 으로 강제 초기화를 함.
                TypeInfo.StaticInit();

                // Special GameObject, Static init
                var specialRange = Common.EnumRange<T.Unity.SpecialGameObject>();
                for (int i = specialRange.Begin; i < specialRange.End; ++i)
                {
                    _specialGameOejct[i] = new GameObject(((T.Unity.SpecialGameObject)i).ToString());
                }

                // Event 시스템이 한프레임 딜레이 후 생성됨으로 그전에 보낸다. 
                InitApiScript<Api.Events>(T.Unity.SpecialGameObject.ApiGameObject);

                // 폰 리소스 보유 스템에 따른 프레임 설정
                Application.targetFrameRate = 45;

                // 로고판넬 보여주기
                IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance.ShowGroup(TORTEVIO.UI.K.Group.LogoPanel);
                Melvania.Starter.SetStartStep(Melvania.StartStep.Step1_FoundationComplete, 0.01f);

                yield return null;
                yield return null;

                // R, T, Static init
                G.StaticInit();
                Api.Id.StatcInit();
                T.Id.StaticInit();
                R.Lang.StaticInit();

                yield return StartCoroutine(InitSingleton<EventManager>(T.Unity.SpecialGameObject.SingletonGameObject, 0.05f));

                // 로고 패킷 처리 완료 후 오브젝트의 생성
                var currentSceneName = SceneManager.GetActiveScene().name;
                Scene currentSceneType = Common.ParseEnum<Scene>(currentSceneName);
                

                int loop_COunt = 0;
                while (G.IsLogoWait)
                {
                    loop_COunt++;
                    Melvania.Starter.SetStartStep(Melvania.StartStep.Step1_FoundationComplete, 0.1f, loop_COunt.ToString());
                    yield return null;
                    yield return null;
                }
                Screen.autorotateToPortrait = true;
                Screen.autorotateToPortraitUpsideDown = true;
                Screen.orientation = ScreenOrientation.AutoRotation;

                // Event 시스템이 한프레임 딜레 후 생성됨으로 그전에 보낸다.
                InitApiScript<Api.Query>(T.Unity.SpecialGameObject.ApiGameObject);
                InitApiScript<Api.Touch>(T.Unity.SpecialGameObject.ApiGameObject);

                yield return StartCoroutine(InitSingleton<GameManager>(T.Unity.SpecialGameObject.SingletonGameObject));
                yield return StartCoroutine(InitSingleton<Api.GPGSManager>(T.Unity.SpecialGameObject.SingletonGameObject));
                yield return StartCoroutine(InitSingleton<Api.FaceBookManager>(T.Unity.SpecialGameObject.SingletonGameObject));
                yield return StartCoroutine(InitSingleton<Api.GameCenterManager>(T.Unity.SpecialGameObject.SingletonGameObject));
                yield return StartCoroutine(InitSingleton<Api.GuestManager>(T.Unity.SpecialGameObject.SingletonGameObject));
                yield return StartCoroutine(InitSingleton<Api.LogInManager>(T.Unity.SpecialGameObject.SingletonGameObject));
                yield return StartCoroutine(InitSingleton<SoundManager>(T.Unity.SpecialGameObject.SingletonGameObject));
                yield return StartCoroutine(InitSingleton<LocalDisk>(T.Unity.SpecialGameObject.SingletonGameObject));

                // 로컬데이터의 리소스의 언어셋 설정
                R.Lang.Reset(LocalDisk.Instance.OptionValue.SupportLanguge);

                yield return StartCoroutine(InitSingleton<UnityAdsManager>(T.Unity.SpecialGameObject.AdsGameObject));
                yield return StartCoroutine(InitSingleton<PurchaseManager>(T.Unity.SpecialGameObject.PurchaseManager));
                Melvania.Starter.SetStartStep(Melvania.StartStep.Step2_GameSystemComplete, 0.15f);
            
                yield return null;
                yield return null;

                IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance.ShowGroup(TORTEVIO.UI.K.Group.Shadow);
                IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance.ShowGroup(TORTEVIO.UI.K.Group.LoadingPanel);
                IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance.UnShowGroup(TORTEVIO.UI.K.Group.LogoPanel);

                // 로고팬넬 이후 페이드 아웃
                Events.AddEvent(E.LogoOff.GetFromPool());

                Melvania.Starter.SetStartStep(Melvania.StartStep.Step3_LoadScene, 0.4f);
                // 서버 통신부 앞 부분에서 오류가 나므로  UI가 나오도록 백그라운드 모드
                yield return null;
                yield return null;

                // 다음 씬들을 로드한다.
                for (int i = (int)TORTEVIO.Scene.K.MainScene.Resources; i < (int)TORTEVIO.Scene.K.MainScene.End; ++i)
                {
                    // 매인 &Splash
                    if (TORTEVIO.App.Act.FindScene((TORTEVIO.Scene.K.MainScene)i).isLoaded == false)
                    {
                        TORTEVIO.App.Act.AppendScene((TORTEVIO.Scene.K.MainScene)i);
                    }
                }

                var eventSystemObject = GameObject.FindGameObjectsWithTag(T.Unity.Tags.EventSystem.ToString());
                // 새로생긴 EventSystemObject의 PixelDragThreshold을 설정 (테그는 없으므로 별 이상없음)
                for (int i = 0; i < eventSystemObject.Length; ++i)
                {
                    var eventSystem = eventSystemObject[i].GetComponent<UnityEngine.EventSystems.EventSystem>();
                    eventSystem.pixelDragThreshold = (int)(dragThresholdCM * Screen.dpi / inchToCm);
                }


                Melvania.Starter.SetStartStep(Melvania.StartStep.Step4_VersionChecking, 0.75f);


                // EventSystem 이 생긴 이후 요청함.
                yield return null;
                yield return null;

                // 서버 버전 체크
                var loginPlatform = TORTEVIO.Server.LoginPlatform.Eidtor;
#if UNITY_ANDROID
                loginPlatform = TORTEVIO.Server.LoginPlatform.Android;
#elif UNITY_IPHONE
                loginPlatform = TORTEVIO.Server.LoginPlatform.IOS;
#endif


                Server.Instance.AddPacket(P.VersionCheck.Req.GetFromPool("1.0.100", loginPlatform), rs =>
                {
                    P.VersionCheck.Res res = rs as P.VersionCheck.Res;
                    if (null == res) return;

                    G.IsMatchApkVersion = (Err.Success == res.Result);
                    if (false == string.IsNullOrEmpty(res.TestSreverUrl))
                    {
                        C.BSServer.Url = res.TestSreverUrl;
                    }

                    Api.Process.SendSignal("temp signal");
                }, 3, 4000);
                    
                    
                // 리소스와 요청 버전을 비교하여 이후 처리 한다.
                yield return Wait.Signal("temp signal");

                yield return null;
                yield return null;

                yield return null;
                yield return null;

                if (!G.IsMatchApkVersion)
                {
                    UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.UpdateApplication);
                    yield break;
                }
                yield return StartCoroutine(LogInManager.Instance.Init());

                Melvania.Starter.SetStartStep(Melvania.StartStep.Step6_LoginGoogle, 0.8f);

                yield return null;
                yield return null;

                yield return StartCoroutine(GameManager.UpdateLoginPanel());
                Melvania.Starter.SetStartStep(Melvania.StartStep.Step7_ReadUserDataLocal, 0.85f);

                yield return null;
                yield return null;

                yield return StartCoroutine(InitSingleton<UserData>(T.Unity.SpecialGameObject.UserDataGameObject));
               
                {
                    bool bsDataLoad = T.BsData.SetUserDataFromDisk();
                    yield return StartCoroutine(GameManager.Login());
                }
                TagsCheck();


                Events.AddEvent(E.ReadyToPlay.GetFromPool());
                Melvania.Starter.SetStartStep(Melvania.StartStep.Step9_WaitSceneLoadComplete, 0.9f);



                yield return null;
                yield return null;

                Melvania.Starter.SetStartStep(Melvania.StartStep.Step10_WaitLoadingPanelToInGame, 0.95f);



                yield return null;
                yield return null;

                while (false == G.IsDestoryLoadingPanel)
                {
                    yield return null;
                }

                Melvania.Starter.SetStartStep(Melvania.StartStep.Step11_CompleteAll, 1);
                yield return null;
                yield return null;

            }
            else
            {
                GameObject.Destroy(this);
            }

            yield return null;
        }


        void TagsCheck()
        {
        }

        public BaseScene GetScene(T.Scene scene)
        {
            for (int i = 0; i < _scenes.Count; i++)
            {
                var tmpScene = _scenes[i];
                if (scene == tmpScene.Scene)
                    return tmpScene;
            }
            return null;
        }

        IEnumerator InitSingleton<Ty>(T.Unity.SpecialGameObject special, float waitTime = -1f) where Ty : MonoBehaviour
        {
            var root = GetSpecialGameobject(special);
            string typeString = typeof(Ty).ToString();
            bool isExist = GameObject.Find(typeString) != null;
            if (false == isExist)
            {
                var component = root.AddComponent<Ty>() as Ty;
                if (0 < waitTime)
                {
                    yield return Wait.Seconds(waitTime);
                }
                else
                {
                    yield return Wait.Signal<Ty>();
                }
            }

            yield return null;
        }

        void InitApiScript<Ty>(T.Unity.SpecialGameObject special) where Ty : MonoBehaviour
        {
            var root = GetSpecialGameobject(special);
            if (null != root.GetComponent(typeof(Ty).Name))
                return;
            root.AddComponent<Ty>();
        }

	
    }
}
