/*
 * Base event: keeps its header, derives the sub-id from it once at construction, and carries the
 * pool's in-use flag.
 */
using UnityEngine;

namespace E
{
    public class Event
    {
        public Event(Header header)
        {
            isUsing = false;
            Header = header;

            EventSubId = S.EventManager.HeaderToSubIdEvent(Header);
        }

        public Header Header { get; protected set; }

        public T.SubId.Event EventSubId { get; protected set; }

        public bool isUsing { get; set; }
    }
}
