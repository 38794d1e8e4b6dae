/*
 * Reuses event objects grouped into 100 buckets by header. A request returns the first free
 * instance with the same header, or appends a new one.
 */
using System.Collections.Generic;
using E;
using UnityEngine;

namespace Inside.Events
{
    public class Pool
    {
        /// <summary>
        /// One list per pool bucket; the bucket index is always below 100.
        /// </summary>
        public static List<Event>[] _events = new List<Event>[100];

        public static T GetFromPool<T>(E.Header header) where T : Event, new()
        {
            var headerValue = (int)header;
            // For a header value of 1234567: 1234567 / 100000 = 12, then 12 % 100 = 12.
            var poolValue = (headerValue / 100000) % 100;

            if (_events[poolValue] == null)
                _events[poolValue] = new List<Event>(16);

            var list = _events[poolValue];
            int count = list.Count;
            for (int i = 0; i < count; ++i)
            {
                var e = list[i];
                if (e.isUsing == false && e.Header == header)
                {
                    e.isUsing = true;
                    return (T)e;
                }
            }

            list.Add(new T());
            list[list.Count - 1].isUsing = true;

            return (T)list[list.Count - 1];
        }

        public static void ReturnToPool(Event e)
        {
            // Only clears the flag; payload fields stay until the next GetFromPool overwrites
            // them.
            e.isUsing = false;
        }
    }
}
