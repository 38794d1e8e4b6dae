// Stand-in for the Unity engine (UnityEngine assembly): not Unity, only the members the game's code calls.
// The object model: Object (with Unity's "destroyed object == null"), Component, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId;
        internal int m_id = ++s_nextId;
        internal bool m_dead;
        string m_name;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        internal Object CloneAsset() { var o = (Object)MemberwiseClone(); o.m_id = ++s_nextId; return o; }
        public override string ToString() { return (m_dead ? "null" : name) + " (" + GetType().FullName + ")"; }
        public override bool Equals(object other) { var o = other as Object; if (o == null && other != null && !(other is Object)) return false; return this == o; }
        public override int GetHashCode() { return m_id; }

        static bool IsNullish(Object o) { return (object)o == null || o.m_dead; }
        public static bool operator ==(Object x, Object y)
        {
            bool xn = (object)x == null, yn = (object)y == null;
            if (xn && yn) return true;
            if (yn) return x.m_dead;
            if (xn) return y.m_dead;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return !IsNullish(o); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!IsNullish(obj)) Engine.QueueDestroy(obj, t); }
        [Obsolete] public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        public static void DestroyImmediate(Object obj) { if (!IsNullish(obj)) Engine.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object target) { if (!IsNullish(target)) Engine.DontDestroyOnLoad(target); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Instantiate(original); }

        public static T FindObjectOfType<T>() where T : Object { return (T)Engine.FindObjectsOfType(typeof(T)).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return Engine.FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject == null ? null : gameObject.transform; } }
        public override string name
        {
            get { return gameObject == null ? base.name : gameObject.name; }
            set { if (gameObject == null) base.name = value; else gameObject.name = value; }
        }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool m_enabledField = true;
        public bool enabled
        {
            get { return m_enabledField; }
            set
            {
                if (m_enabledField == value) return;
                m_enabledField = value;
                var mb = this as MonoBehaviour;
                if (mb != null && !m_dead && gameObject != null) Engine.EnabledChanged(mb);
            }
        }
        public bool isActiveAndEnabled { get { return m_enabledField && !m_dead && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_enableCalled, m_started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_dead || gameObject == null || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return Engine.StartCoroutine(this, routine);
        }

        public static void print(object message) { Debug.Log(message); }
    }
}
