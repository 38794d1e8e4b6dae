// Stand-in for Unity's UnityEngine.Events (uGUI callbacks): not Unity, only the members the game's code calls.
// A UnityEvent holds the listeners added at run time and calls them in the order they were added.
// Instantiate does not carry listeners over to the copy (as in Unity, where only listeners set in
// the editor are copied).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> m_calls = new List<Delegate>();

        internal void Add(Delegate call) { if (call != null) m_calls.Add(call); }
        // Listeners added by a listener take effect from the next Invoke.
        internal Delegate[] Snapshot() { return m_calls.ToArray(); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void Invoke()
        {
            foreach (UnityAction call in Snapshot()) call();
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in Snapshot()) call(arg0);
        }
    }
}
