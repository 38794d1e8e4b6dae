/*
 * Holds one listener's registration record (its priority, the bit flags of accepted events and the
 * callers Notify invokes), plus a comparer that orders records by ascending Priority.
 */
namespace TORTEVIO.Act.Inner
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using TORTEVIO.UnityShare;

    public sealed class GameObjectEvents
    {
        public GameObjectEvents(IEventLisner behaviour, int priority)
        {
            IEventLister = behaviour;
            Priority = priority;
        }

        /// <summary>
        /// Bit set that RegisteLister builds from each caller's event type.
        /// </summary>
        public ulong AcceptEventFlag;
        public int Priority;
        public IEventLisner IEventLister;

        public List<IEventCaller> Callers = new List<IEventCaller>();


        public static int CreateCount = 0;
    }

    public class GameObjectEventsComparer : IComparer<GameObjectEvents>
    {
        public int Compare(GameObjectEvents x, GameObjectEvents y)
        {
            return x.Priority.CompareTo(y.Priority);
        }
    }
}
