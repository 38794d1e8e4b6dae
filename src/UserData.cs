/*
 * Keeps one scene object that exposes the player data and local lists stored in BsData under fixed
 * kinds, announces itself once started, and reacts to app pause and resume by restoring portrait
 * orientation and, when ads are enabled, optionally freezing time and sound. Instance must not be
 * read before Start has assigned it.
 */
using UnityEngine;
using System.Collections;
using TData = T.Data;
using T;
using UI;
using Api;

public class UserData : UnityEngine.MonoBehaviour {
    static UserData gInstance;
    public static UserData Instance {
        get {
            Utl.DevCheck.AssertSingtonInstanceMustBeInitialized(gInstance);
            return gInstance;
        }
    }

    /// <summary>
    /// Each property is a typed view over one BsData slot; the getter casts whatever object is
    /// stored under that kind, so every writer of that kind must store this type.
    /// </summary>
    public TData.PlayerData PlayerDataValue {
        get { return (TData.PlayerData)BsData.Get(IBsData.Kind.Ud_PlayerData); }
        set { BsData.Set(IBsData.Kind.Ud_PlayerData, value); }
    }
    public TData.LocalMineList LocalMineValue {
        get { return (TData.LocalMineList)BsData.Get(IBsData.Kind.Ud_LocalMine); }
        set { BsData.Set(IBsData.Kind.Ud_LocalMine, value); }
    }
    public TData.LocalCatchList LocalCatchValue {
        get { return (TData.LocalCatchList)BsData.Get(IBsData.Kind.Ud_LocalCatch); }
        set { BsData.Set(IBsData.Kind.Ud_LocalCatch, value); }
    }
    public TData.LocalRunnerList LocalRunnerValue {
        get { return (TData.LocalRunnerList)BsData.Get(IBsData.Kind.Ud_LocalRunner); }
        set { BsData.Set(IBsData.Kind.Ud_LocalRunner, value); }
    }
    public TData.LocalStarList LocalStarValue {
        get { return (TData.LocalStarList)BsData.Get(IBsData.Kind.Ud_LocalStar); }
        set { BsData.Set(IBsData.Kind.Ud_LocalStar, value); }
    }
    public TData.LocalHouseList LocalHouseValue {
        get { return (TData.LocalHouseList)BsData.Get(IBsData.Kind.Ud_LocalHouse); }
        set { BsData.Set(IBsData.Kind.Ud_LocalHouse, value); }
    }

    IEnumerator Start() {
        Utl.DevCheck.AssertSingtonInstanceMustBeNull(gInstance);
        // Assigned before the signal so any handler of SendSignal can already read Instance.
        gInstance = this;

        Api.Process.SendSignal<UserData>();
        yield return null;
    }
    void Update() {

    }

  
    static bool _isPaused;
    public static void PauseOverride(bool pause) {
        if (pause) {
            Debug.Log("Pause game while ad is shown.");
        } else {
            Debug.Log("Resume game after ad is closed.");
        }
        // Zero time scale halts scaled game time; _isPaused lets OnApplicationPause ignore a pause
        // or resume that matches the current state.
        AudioListener.volume = pause ? 0 : 1;
        Time.timeScale = pause ? 0 : 1;
        _isPaused = pause;
    }

    bool usePauseOverride;
    void OnApplicationPause(bool pause) {
        if (UI.G.ViewAds) {
            if (!usePauseOverride) {
                return;
            }

            if (pause == _isPaused) {
                return;
            }

            if (pause) {
                Debug.Log("App was paused.");
            } else {
                Debug.Log("App was resumed.");
                // Resume allows both portrait orientations and no landscape, then AutoRotation
                // rotates only among the allowed ones.
                Screen.autorotateToPortrait = true;
                Screen.autorotateToPortraitUpsideDown = true;
                Screen.autorotateToLandscapeLeft = false;
                Screen.autorotateToLandscapeRight = false;
                Screen.orientation = ScreenOrientation.AutoRotation;
            }
            if (usePauseOverride) {
                PauseOverride(pause);
            }
        } else {
            if (pause) return;

            // Without ads a pause does nothing; on resume the screen is forced to portrait first,
            // then auto-rotation is re-enabled within portrait.
            Screen.orientation = ScreenOrientation.Portrait;
            Screen.autorotateToLandscapeLeft = false;
            Screen.autorotateToLandscapeRight = false;
            Screen.autorotateToPortrait = true;
            Screen.autorotateToPortraitUpsideDown = true;
            Screen.orientation = ScreenOrientation.AutoRotation;
        }
    }

    void OnApplicationQuit() {

    }
}
