/*
 * Senders for UI events: each method obtains an event object of its type through
 * IEvent<T>.Acquire, copies its arguments into the object's fields and passes it to
 * TORTEVIO.Act.F.AddEvent.
 */
using TORTEVIO.UnityShare;
using TORTEVIO.Event.T;
using TORTEVIO.UI.Group;
using TORTEVIO.UI.K;
using TORTEVIO.Event.K;
using TORTEVIO.Act;

namespace TORTEVIO.Event
{
    public static class F
    {
        public static class UI
        {
            public static void SimpleRequest(int request, IUIGroup uIGroup)
            {
                var eventData = IEvent<TORTEVIO.Event.T.UI.SimpleRequest>.Acquire();
                eventData.Request = request;
                eventData.UIGroup = uIGroup;
                TORTEVIO.Act.F.AddEvent(eventData);
            }

            /// <summary>
            /// This overload writes only GroupType and the next one writes only UIGroup; the other
            /// field is left as Acquire returned it.
            /// </summary>
            public static void CloseGroupRequest(Group groupType)
            {
                var eventData = IEvent<TORTEVIO.Event.T.UI.CloseGroupRequest>.Acquire();
                eventData.GroupType = groupType;
                TORTEVIO.Act.F.AddEvent(eventData);
            }

            public static void CloseGroupRequest(IUIGroup uIGroup)
            {
                var eventData = IEvent<TORTEVIO.Event.T.UI.CloseGroupRequest>.Acquire();
                eventData.UIGroup = uIGroup;
                TORTEVIO.Act.F.AddEvent(eventData);
            }

            public static void UpdateControlAnimation(K.UI_UpdateControlAnimation kind, TORTEVIO.Event.T.UI.UpdateControlAnimation.UpdateData updateData)
            {
                var eventData = IEvent<TORTEVIO.Event.T.UI.UpdateControlAnimation>.Acquire();
                eventData.Kind = kind;
                eventData.Data = updateData;
                TORTEVIO.Act.F.AddEvent(eventData);
            }
        }
    }
}
