// Stand-in for Unity's uGUI event system (UnityEngine.EventSystems): not Unity, only the members the
// game's code calls. No input module runs here: the host's Tap/Hold/Release (HostUI.cs) deliver the
// pointer events to the object they name.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
        // How far (in pixels) a pointer may move before a press counts as a drag.
        public int pixelDragThreshold { get; set; } = 10;
    }

    public class BaseEventData
    {
        readonly EventSystem m_EventSystem;
        public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
    }

    public enum EventTriggerType
    {
        PointerEnter = 0,
        PointerExit = 1,
        PointerDown = 2,
        PointerUp = 3,
        PointerClick = 4,
        Drag = 5,
        Drop = 6,
        Scroll = 7,
        UpdateSelected = 8,
        Select = 9,
        Deselect = 10,
        Move = 11,
        InitializePotentialDrag = 12,
        BeginDrag = 13,
        EndDrag = 14,
        Submit = 15,
        Cancel = 16,
    }

    // Calls, for each pointer event that reaches its object, the callbacks of the entries registered
    // for that event type, in list order.
    public class EventTrigger : MonoBehaviour
    {
        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        [Serializable]
        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        List<Entry> m_Delegates;

        public List<Entry> triggers
        {
            get { if (m_Delegates == null) m_Delegates = new List<Entry>(); return m_Delegates; }
            set { m_Delegates = value; }
        }

        internal void Execute(EventTriggerType id, BaseEventData eventData)
        {
            if (m_Delegates == null) return;
            foreach (var entry in m_Delegates.ToArray())
                if (entry != null && entry.eventID == id && entry.callback != null)
                    entry.callback.Invoke(eventData);
        }
    }
}
