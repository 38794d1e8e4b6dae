/*
 * Event objects and typed dispatch wrappers. Each closed IEvent<Ty> pools its instances in its own
 * static list. Acquire reuses the first instance not in use or appends a new one, and Release only
 * clears the in-use flag so the instance can be handed out again. EventCallerImpl keeps an
 * Action<Ty> as a plain Delegate, together with the event Type and header, and Call casts both
 * back to invoke it.
 */
using System;
using System.Collections.Generic;
using TORTEVIO.Event;
using Act = TORTEVIO.Act;

namespace TORTEVIO.UnityShare
{
    public abstract class IEvent
    {
        public IEvent(Event.K.Header header)
        {
            IsUsing = false;
            Header = header;
        }

        public Event.K.Header Header { get; private set; }
        public bool IsUsing { get; set; }
    }

    public abstract class IEvent<Ty> : IEvent where Ty : IEvent, new()
    {
        public static List<Ty> Buffer = new List<Ty>();
        public IEvent(Event.K.Header header)
            : base(header)
        {
        }

        /// <summary>
        /// For example, flags [used, free, free] return the instance at index 1, while a fully used
        /// list gets one appended.
        /// </summary>
        public static Ty Acquire()
        {
            int emptyIdx = -1;
            for (int i = 0; i < Buffer.Count; ++i)
            {
                if (Buffer[i].IsUsing)
                { continue; }

                emptyIdx = i;
                break;
            }

            if (-1 == emptyIdx)
            {
                Buffer.Add(new Ty());
                emptyIdx = Buffer.Count - 1;
            }

            var ret = Buffer[emptyIdx];
            ret.IsUsing = true;

            return ret;
        }

        public void Release()
        {
            IsUsing = false;
        }
    }

    public abstract class IEventCaller
    {
        public Type EventType;

        public Event.K.Header Header { get; protected set; }
        protected Delegate Delegate { get; private set; }

        public IEventCaller(Delegate del)
        {
            Delegate = del;
        }

        public abstract void Call(IEvent e);
    }

    public class EventCallerImpl<Ty> : IEventCaller where Ty : IEvent
    {
        public EventCallerImpl(Delegate del) : base(del)
        {
            EventType = typeof(Ty);
            Header = Act.Inner.F.TypeToEventHeader(EventType);           
        }

        /// <summary>
        /// Throws InvalidCastException if the stored delegate is not Action&lt;Ty&gt; or e is not
        /// Ty.
        /// </summary>
        public override void Call(IEvent e)
        {
            Action<Ty> del = (Action<Ty>)Delegate;
            del((Ty)e);
        }
    }
}
