/*
 * Orders registrations by ascending Priority, so lower values are dispatched first.
 */
using System;
using System.Collections.Generic;

namespace T
{
    public class GameObjectEventsComparer : IComparer<GameObjectEvents>
    {
        public int Compare(GameObjectEvents x, GameObjectEvents y)
        {
            return x.Priority.CompareTo(y.Priority);
        }
    }
}
