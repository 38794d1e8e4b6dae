/*
 * Dispatches queued events to registered objects once per frame. Start installs the singleton that
 * Instance asserts on, so Registe must not run before it. Update re-sorts registrations by
 * Priority after any addition and skips those whose AcceptEventFlag shares no bit with
 * Api.Events.Instance.Flag. For each remaining registration it calls every caller whose Header
 * equals that of an event in EventList.
 */
using E;
using System;
using System.Collections;
using System.Collections.Generic;
using T;
using UnityEngine;

namespace S
{
    public class EventManager : MonoBehaviour
    {
        private static EventManager gInstance = null;
        private bool _isSorted = false;

        List<GameObjectEvents> GameObjectEventsList = new List<GameObjectEvents>();
        GameObjectEventsComparer comparer = new GameObjectEventsComparer();

        public static EventManager Instance
        {
            get
            {
                Utl.DevCheck.AssertSingtonInstanceMustBeInitialized(gInstance);

                return gInstance;
            }
        }

        public static SubId.Event TypeToSubIdEvent(System.Type type)
        {
            var eventId = TypeToEventHeader(type);
            var subID     = HeaderToSubIdEvent(eventId);
            return subID;
        }

        public static SubId.Event HeaderToSubIdEvent(Header type)
        {
            var subId = (SubId.Event)Api.Id.IdToSubTypeIndex((int)type);
            return subId;
        }

        public static Header TypeToEventHeader(System.Type type)
        {
            // Matches the class name against Header member names, so an event type must be named
            // exactly like its header; unmatched names give Header.None.
            if (Enum.IsDefined(typeof(Header), type.Name) == false)
            {
                return Header.None;
            }

            return (Header)Enum.Parse(typeof(Header), type.Name);
        }

        public static void Registe(GameObjectEvents registe)
        {
            // Marks the list for re-sorting on the next Update; the flag is cleared only after
            // sorting.
            Instance._isSorted = false;
            Instance.GameObjectEventsList.Add(registe);
        }

        IEnumerator Start()
        {
            Utl.DevCheck.AssertSingtonInstanceMustBeNull(gInstance);

            gInstance = this;

            Api.Process.SendSignal<EventManager>();
            yield return null;
        }

        private void Update()
        {
            if (_isSorted == false)
            {
                // List.Sort is not stable, so registrations with equal Priority may change
                // relative order.
                GameObjectEventsList.Sort(comparer);
                _isSorted = true;
            }

            // Count is read on each pass, so an entry registered by a callback during dispatch is
            // visited this frame, unsorted.
            for (int eventIndex = 0; eventIndex < GameObjectEventsList.Count; eventIndex++)
            {
                var Events = GameObjectEventsList[eventIndex];

                if ((Api.Events.Instance.Flag & Events.AcceptEventFlag) == 0)
                {
                    continue;
                }

                var eventsHeap = Api.Events.Instance.EventList;
                // The event count is taken once, so events appended while dispatching are not
                // delivered in this pass.
                for (int j = eventsHeap.Count, i = 0; i < j; ++i)
                {
                    var evt = eventsHeap[i];
                    for (int k = 0; k < Events.Callers.Count; k++)
                    {
                        IEventCaller caller = Events.Callers[k];
                        if (caller.Header == evt.Header)
                            Events.Callers[k].Call(evt);
                    }
                }
            }
        }
    }
}
