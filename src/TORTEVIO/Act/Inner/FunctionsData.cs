/*
 * Keeps the double buffers for the event bus, and the helpers that map listeners and event types
 * onto them. It holds two flag words and two event lists, and CurrentSwitchFrame picks which slot
 * is current and which is next, so ActVVMgr swaps them just by incrementing the counter. The
 * static F helpers scan the shared listener list in ActVVMgr.Instance.GlobalData and turn an event
 * type into its Header and a bit index modulo 64.
 */
namespace TORTEVIO.Act.Inner
{
    using System;
    using System.Collections.Generic;
    using TORTEVIO.UnityShare;

    public sealed class FunctionsData
    {
        /// <summary>
        /// Slot i of Flags and slot i of FrameEvents belong together; the properties below pick the
        /// slot from CurrentSwitchFrame.
        /// </summary>
        private ulong[] Flags = new ulong[2];
        private List<IEvent>[] FrameEvents = new List<IEvent>[2];

        public FunctionsData()
        {
            for (int i = 0; i < this.FrameEvents.Length; ++i)
            {
                this.FrameEvents[i] = new List<IEvent>();
            }
        }

        public const int SwitchFrameCount = 2;

        /// <summary>
        /// Advanced by ActVVMgr.IncreaseFrame, which wraps it to 0 before overflow.
        /// </summary>
        public int CurrentSwitchFrame = 0;

        /// <summary>
        /// Uses slot CurrentSwitchFrame % 2, which is 0 when the counter is 4; NextFlag then uses
        /// slot (4 + 1) % 2 = 1, and the two trade slots when the counter becomes 5.
        /// </summary>
        public ulong CurrentFlag
        {
            get
            {
                var CurrentIndex = CurrentSwitchFrame % SwitchFrameCount;
                var result = this.Flags[CurrentIndex];
                return result;
            }
            set
            {
                var CurrentIndex = CurrentSwitchFrame % SwitchFrameCount;
                this.Flags[CurrentIndex] = value;
            }
        }

        public ulong NextFlag
        {
            get
            {
                var CurrentIndex = (CurrentSwitchFrame + 1) % SwitchFrameCount;
                var result = this.Flags[CurrentIndex];
                return result;
            }
            set
            {
                var CurrentIndex = (CurrentSwitchFrame + 1) % SwitchFrameCount;
                this.Flags[CurrentIndex] = value;
            }
        }

        /// <summary>
        /// Setting replaces the list object in the slot, not its contents. The constructor fills
        /// both slots, so the getters return null only if a setter stored null.
        /// </summary>
        public List<IEvent> CurrentEvents
        {
            get
            {
                var CurrentIndex = CurrentSwitchFrame % SwitchFrameCount;
                var result = this.FrameEvents[CurrentIndex];
                return result;
            }
            set
            {
                var CurrentIndex = CurrentSwitchFrame % SwitchFrameCount;
                this.FrameEvents[CurrentIndex] = value;
            }
        }

        public List<IEvent> NextEvents
        {
            get
            {
                var CurrentIndex = (CurrentSwitchFrame + 1) % SwitchFrameCount;
                var result = this.FrameEvents[CurrentIndex];
                return result;
            }
            set
            {
                var CurrentIndex = (CurrentSwitchFrame + 1) % SwitchFrameCount;
                this.FrameEvents[CurrentIndex] = value;
            }
        }

        // Act는 함수 호출
        // Event는 데이터를 누산

        public bool IsSorted;
    }

    public static partial class F
    {
        /// <summary>
        /// An event class nested in a sort class maps to the Header member "Sort_Name", e.g.
        /// Event.T.UI.SimpleRequest to UI_SimpleRequest; a name that is no Header member maps to None.
        /// </summary>
        public static TORTEVIO.Event.K.Header TypeToEventHeader(Type eventType)
        {
            // Only the immediate declaring type is used, so a class nested two levels deep still
            // yields ParentName_Name from its direct parent.
            var name = eventType.DeclaringType == null ? eventType.Name : eventType.DeclaringType.Name + "_" + eventType.Name;

            // Exact, case-sensitive match against the enum member names; any built name that is
            // not a member, including an unnested type's plain name, gives None.
            if (System.Enum.IsDefined(typeof(TORTEVIO.Event.K.Header), name) == false)
                return TORTEVIO.Event.K.Header.None;

            return (TORTEVIO.Event.K.Header)System.Enum.Parse(typeof(TORTEVIO.Event.K.Header), name);
        }

        /// <summary>
        /// Same folding as ActVVMgr.AddEvent, so a listener's accept bit and an event's flag bit
        /// agree for the same Header.
        /// </summary>
        public static int TypeToAddFlagIndex(Type eventType)
        {
            var headerType = TypeToEventHeader(eventType);
            var index = (int)headerType % 64;
            return index;
        }

        /// <summary>
        /// Linear scan comparing listeners by reference; GetGameObjectEvents walks the list the
        /// same way.
        /// </summary>
        public static bool IsExistGameObjectEvents(IEventLisner lister)
        {
            var gd = ActVVMgr.Instance.GlobalData;
            var listerCount = gd.GameObjectEventsList.Count;

            for (int i = 0; i < listerCount; ++i)
            {
                var gameObjectEvent = gd.GameObjectEventsList[i];

                if (gameObjectEvent.IEventLister == lister)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first entry for the listener, or null when there is none; RegisteLister
        /// calls it only after making sure an entry exists.
        /// </summary>
        public static GameObjectEvents GetGameObjectEvents(IEventLisner lister)
        {
            var gd = ActVVMgr.Instance.GlobalData;
            var listerCount = gd.GameObjectEventsList.Count;

            for (int i = 0; i < listerCount; ++i)
            {
                var gameObjectEvent = gd.GameObjectEventsList[i];

                if (gameObjectEvent.IEventLister == lister)
                    return gameObjectEvent;
            }

            return null;
        }

        /// <summary>
        /// Appends without checking for an existing entry and without clearing IsSorted;
        /// RegisteLister checks IsExistGameObjectEvents first and clears the flag afterwards.
        /// </summary>
        public static void AddExistGameObjectEvents(IEventLisner lister, int priority)
        {
            var gd = ActVVMgr.Instance.GlobalData;
            gd.GameObjectEventsList.Add(new GameObjectEvents(lister, priority));
        }
    }
}
