// Stand-in for the Unity engine: the host's side of the engine (what Unity's player does), for the player
// program and the tests. Nothing in the game's code calls it. Everything runs on the calling thread.
// Settings: PrefsFolder (env GAME_PREFS_DIR, else "./prefs"), ResourcesFolder (env GAME_RESOURCES_DIR, else
// <app folder>/Resources), Seed (env GAME_SEED, else 0). Reset() keeps these settings and the registered
// scene builders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class Host
    {
        static string s_prefsFolder = Environment.GetEnvironmentVariable("GAME_PREFS_DIR") is string p && p.Length > 0 ? p : "./prefs";
        static string s_resourcesFolder = Environment.GetEnvironmentVariable("GAME_RESOURCES_DIR") is string r && r.Length > 0 ? r : Path.Combine(AppContext.BaseDirectory, "Resources");
        static int s_seed = int.TryParse(Environment.GetEnvironmentVariable("GAME_SEED"), out var sd) ? sd : 0;

        static Host() { Random.Seed(s_seed); }

        public static string PrefsFolder { get { return s_prefsFolder; } set { s_prefsFolder = value; PlayerPrefs.Forget(); } }
        public static string ResourcesFolder { get { return s_resourcesFolder; } set { s_resourcesFolder = value; Resources.Forget(); } }
        public static int Seed { get { return s_seed; } set { s_seed = value; Random.Seed(value); } }

        // What the game asked of the platform.
        public static List<string> OpenedUrls { get; } = new List<string>();
        // What the last frame's immediate-mode GUI (OnGUI) drew, one entry a window, label or button.
        public static List<string> GuiShown { get; } = new List<string>();
        // Each clip an AudioSource started: "<clip name>", with " muted" when the source was muted.
        public static List<string> PlayedSounds { get; } = new List<string>();
        public static bool QuitRequested { get; set; }
        // Errors logged through Debug.LogError*/LogException, and exceptions thrown by game code that the
        // engine caught (messages, coroutines), as Unity logs and continues.
        public static List<string> Errors { get; } = new List<string>();
        public static List<Exception> Exceptions { get; } = new List<Exception>();

        // A fresh world: no scenes or objects, time and frame count 0, no input, Random re-seeded,
        // PlayerPrefs and Resources re-read from their folders, Application/Screen defaults.
        public static void Reset()
        {
            Engine.Reset();
            Time.Reset();
            Input.Reset();
            Screen.Reset();
            Application.targetFrameRate = -1;
            Random.Seed(s_seed);
            PlayerPrefs.Forget();
            Resources.Forget();
            OpenedUrls.Clear(); GuiShown.Clear(); PlayedSounds.Clear(); QuitRequested = false; Errors.Clear(); Exceptions.Clear();
        }

        // The builder creates the scene's objects (new GameObject, AddComponent, fields set); while it runs new
        // objects belong to that scene, and their Awake/OnEnable run after it returns, as in Unity.
        public static void RegisterScene(string name, Action builder)
        {
            if (!Engine.s_buildOrder.Contains(name)) Engine.s_buildOrder.Add(name);
            Engine.s_builders[name] = builder;
        }

        // Loads the scene at once (LoadSceneMode.Single) and makes it the active scene; Start runs on the first Step.
        public static Scene LoadFirstScene(string name) { return new Scene(Engine.LoadNow(name, LoadSceneMode.Single)); }

        public static void Step(int frames = 1) { for (int i = 0; i < frames; i++) Engine.Step(); }

        // The key is down (Input.GetKeyDown/GetKey) during the next frame only.
        public static void PressKey(KeyCode key) { Input.s_pending.Add(key); }

        // A click on the immediate-mode GUI button with this caption: GUI.Button returns true for it once, in
        // the next OnGUI pass.
        public static void PressGuiButton(string caption) { GUI.s_pressed = caption; }

        // Sends OnApplicationPause(paused) to every active behaviour.
        public static void SetApplicationPause(bool paused)
        {
            Engine.SendToAll(m => m.OnApplicationPause, paused);
        }

        public static void SetSystemLanguage(SystemLanguage language) { Application.systemLanguage = language; }

        // Reading the world: root objects of the loaded scenes (then the DontDestroyOnLoad scene), in order.
        public static GameObject[] AllRootObjects()
        {
            var list = new List<GameObject>();
            foreach (var s in Engine.s_scenes) list.AddRange(s.roots.Select(t => t.gameObject));
            if (Engine.s_ddol != null) list.AddRange(Engine.s_ddol.roots.Select(t => t.gameObject));
            return list.ToArray();
        }
    }
}
