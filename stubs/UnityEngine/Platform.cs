// Stand-in for the Unity engine (UnityEngine assembly): not Unity, only the members the game's code calls.
// Time (a fixed step per frame), Application, Screen (720x1280 portrait), Input (keys fed by the host;
// no touches, no mouse), Debug (to stderr), Random (seedable).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        internal static double s_time;
        internal static int s_frameCount;
        internal static float s_deltaTime;
        static float s_timeScale = 1f;

        public static float deltaTime { get { return s_deltaTime; } }
        public static int frameCount { get { return s_frameCount; } }
        public static float timeScale { get { return s_timeScale; } set { s_timeScale = value < 0 ? 0 : value; } }

        internal static float Step { get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60f; } }

        internal static void Advance()
        {
            float dt = Step;
            s_frameCount++;
            s_deltaTime = dt * s_timeScale;
            s_time += s_deltaTime;
        }

        internal static void Reset()
        {
            s_time = 0; s_frameCount = 0; s_deltaTime = 0; s_timeScale = 1f;
        }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
    public enum SystemLanguage { English = 10, Korean = 23 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum ScreenOrientation { Portrait = 1, AutoRotation = 5 }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static SystemLanguage systemLanguage { get; internal set; } = SystemLanguage.English;
        public static NetworkReachability internetReachability { get; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        public static void OpenURL(string url) { Host.OpenedUrls.Add(url); }
        public static void Quit() { Host.QuitRequested = true; }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return "device-" + System.Environment.MachineName; } }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 720;
        public static int height { get; internal set; } = 1280;
        public static float dpi { get; internal set; } = 320f;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;

        internal static void Reset()
        {
            width = 720; height = 1280; dpi = 320f; orientation = ScreenOrientation.Portrait;
            autorotateToPortrait = autorotateToPortraitUpsideDown = autorotateToLandscapeLeft = autorotateToLandscapeRight = true;
        }
    }

    public enum KeyCode { None = 0, Escape = 27, A = 97 }
    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    // Keys come from Host.PressKey: GetKeyDown is true for the pressed key during exactly the next frame.
    // There is no mouse and no touch.
    public static class Input
    {
        internal static readonly HashSet<KeyCode> s_pending = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static int touchCount { get { return 0; } }
        public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }

        internal static void BeginFrame()
        {
            s_down.Clear(); s_down.UnionWith(s_pending);
            s_pending.Clear();
        }
        internal static void Reset() { s_pending.Clear(); s_down.Clear(); }
    }

    public static class Debug
    {
        static void Write(string kind, object message)
        {
            Console.Error.WriteLine(kind + (message == null ? "Null" : message.ToString()));
        }
        public static void Log(object message) { Write("[Log] ", message); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Write("[Warning] ", message); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogError(object message) { Host.Errors.Add(message == null ? "Null" : message.ToString()); Write("[Error] ", message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogException(Exception exception) { LogException(exception, null); }
        public static void LogException(Exception exception, Object context) { Host.Exceptions.Add(exception); Write("[Exception] ", exception); }
    }

    public static class Random
    {
        static System.Random s_rng = new System.Random(0);
        internal static void Seed(int seed) { s_rng = new System.Random(seed); }
        public static int Range(int min, int max) { return min < max ? s_rng.Next(min, max) : min > max ? max + 1 + s_rng.Next(0, min - max) : min; }
        public static float Range(float min, float max) { return min + (max - min) * (float)s_rng.NextDouble(); }
    }
}
