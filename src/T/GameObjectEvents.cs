/*
 * Collects one object's handlers and priority. Chained Registe calls add a caller per event type
 * and merge its sub-id into AcceptEventFlag through Utl.Number.AddFlag. EndRegiste then hands the
 * object to EventManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace T
{
    public sealed class GameObjectEvents
    {
        public int AcceptEventFlag;
        public int Priority;
        public MonoBehaviour Behaviour;

        public List<IEventCaller> Callers = new List<IEventCaller>();
        public static int CreateCount = 0;

        public GameObjectEvents(MonoBehaviour behaviour, int priority = 0)
        {
            Behaviour = behaviour;
            Priority = priority;
        }

        public GameObjectEvents Registe<Ty>(Action<Ty> del) where Ty : E.Event
        {
            var type = S.EventManager.TypeToSubIdEvent(typeof(Ty));
            AcceptEventFlag = Utl.Number.AddFlag(AcceptEventFlag, (int)type);
            Callers.Add(new EventCallerImpl<Ty>(del));

            return this;
        }

        public GameObjectEvents EndRegiste()
        {
            S.EventManager.Registe(this);
            // Counts EndRegiste calls; calling it twice adds this object to the manager twice.
            ++CreateCount;

            return this;
        }
    }
}
