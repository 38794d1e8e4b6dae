/*
 * Wraps a typed handler so EventManager can invoke it through the non-generic Call, matching on a
 * Header derived from the event class name.
 */
using System;
namespace T
{
    public abstract class IEventCaller
    {
        public E.Header Header;
        protected Delegate Delegate;

        public IEventCaller(Delegate del)
        {
            Delegate = del;
        }
        public abstract void Call(E.Event e);
    }

    public class EventCallerImpl<Ty> : IEventCaller where Ty : E.Event
    {
        public EventCallerImpl(Delegate del) : base(del)
        {
            Header = S.EventManager.TypeToEventHeader(typeof(Ty));
        }
        public override void Call(E.Event e)
        {
            // Throws InvalidCastException if the delegate is not an Action<Ty>.
            var act = (Action<Ty>)Delegate;
            act((Ty)e);
        }
    }
}
