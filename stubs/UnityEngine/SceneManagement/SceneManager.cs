// Stand-in for the Unity engine (UnityEngine.SceneManagement): not Unity, only the members the game's code calls.
// A scene is what the builder that the host registered for its name creates (Host.RegisterScene).
// LoadScene takes effect at the start of the next frame, as in Unity; a scene's isLoaded turns true once its
// objects are awake and enabled. The "DontDestroyOnLoad" scene is not counted by sceneCount/GetSceneAt.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        readonly SceneData m_data;
        internal Scene(SceneData data) { m_data = data; }
        public string name { get { return m_data == null ? null : m_data.name; } }
        public bool isLoaded { get { return m_data != null && m_data.isLoaded; } }
        public int buildIndex { get { return m_data == null ? -1 : m_data.buildIndex; } }
        public int handle { get { return m_data == null ? 0 : m_data.handle; } }
        public bool IsValid() { return m_data != null; }
        public GameObject[] GetRootGameObjects()
        {
            if (m_data == null || !m_data.isLoaded) throw new ArgumentException("The scene is not loaded.");
            return m_data.roots.Select(t => t.gameObject).ToArray();
        }
        public bool Equals(Scene other) { return m_data == other.m_data; }
        public override bool Equals(object o) { return o is Scene && Equals((Scene)o); }
        public override int GetHashCode() { return handle; }
        public static bool operator ==(Scene a, Scene b) { return a.m_data == b.m_data; }
        public static bool operator !=(Scene a, Scene b) { return a.m_data != b.m_data; }
    }

    public static class SceneManager
    {
        public static int sceneCount { get { return Engine.s_scenes.Count; } }
        public static Scene GetSceneAt(int index)
        {
            if (index < 0 || index >= Engine.s_scenes.Count) throw new ArgumentException("Invalid scene index");
            return new Scene(Engine.s_scenes[index]);
        }
        public static Scene GetActiveScene() { return new Scene(Engine.ActiveScene); }
        public static Scene GetSceneByName(string name)
        {
            return new Scene(Engine.s_scenes.FirstOrDefault(s => s.name == name));
        }
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Engine.RequestLoad(sceneName, mode); }
    }
}
