// Stand-in for the Unity engine (UnityEngine assembly): not Unity, only the members the game's code calls.
// GameObject: a named node with a Transform, components, a tag and an active flag, living in a scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal SceneData m_scene;
        string m_tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) { this.name = name; Engine.CreateGameObject(this); }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (var t in components) AddComponent(t);
        }

        public Transform transform { get; internal set; }
        public GameObject gameObject { get { return this; } }
        public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }

        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                for (var t = transform; t != null; t = t.m_parent)
                    if (!t.gameObject.m_activeSelf) return false;
                return true;
            }
        }
        public void SetActive(bool value) { Engine.SetActive(this, value); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType) { return Engine.AddComponent(this, componentType); }

        internal IEnumerable<Component> Live { get { return m_components.Where(c => !c.m_dead); } }

        public T GetComponent<T>() { foreach (var c in Live) if (c is T t) return t; return default(T); }
        public Component GetComponent(Type type) { return Live.FirstOrDefault(c => type.IsInstanceOfType(c)); }
        public Component GetComponent(string type) { return Live.FirstOrDefault(c => Engine.TypeNameMatches(c.GetType(), type)); }
        public T[] GetComponents<T>() { return Live.OfType<T>().ToArray(); }

        internal IEnumerable<GameObject> SelfAndDescendants(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (var child in transform.m_children.ToArray())
                foreach (var g in child.gameObject.SelfAndDescendants(includeInactive)) yield return g;
        }
        IEnumerable<GameObject> SelfAndAncestors()
        {
            for (var t = transform; t != null; t = t.m_parent)
                if (t.gameObject.activeInHierarchy) yield return t.gameObject;
        }

        public T[] GetComponentsInChildren<T>() { return SelfAndDescendants(false).SelectMany(g => g.Live).OfType<T>().ToArray(); }
        public T GetComponentInParent<T>() { return SelfAndAncestors().SelectMany(g => g.Live).OfType<T>().FirstOrDefault(); }

        // Searches the active objects of the loaded scenes (and the DontDestroyOnLoad scene).
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.Contains("/"))
            {
                var parts = name.TrimStart('/');
                int i = parts.IndexOf('/');
                string first = i < 0 ? parts : parts.Substring(0, i);
                foreach (var root in Engine.ActiveRoots())
                {
                    if (root.name != first) continue;
                    var t = i < 0 ? root.transform : root.transform.Find(parts.Substring(i + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return Engine.AllActiveObjects().FirstOrDefault(g => g.name == name);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.AllActiveObjects().Where(g => g.tag == tag).ToArray(); }
    }
}
