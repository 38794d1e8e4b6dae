/*
 * Runs a frame-based event bus. Objects register callers under a listener with a priority, and
 * AddEvent queues events into the next frame's buffer. At each end of frame, IncreaseFrame empties
 * the finished buffer and makes the queued one current. In the following Update, Notify walks the
 * listeners in ascending priority and hands each current event to every one of their callers whose
 * Header matches. All state lives in one GlobalData reached through the singleton Instance, and
 * Pool recycles event objects by marking them in use or free.
 */
namespace TORTEVIO.Act
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using TORTEVIO.UnityShare;
    using VVEvent = TORTEVIO.UnityShare.IEvent;
    using EventHeader = TORTEVIO.Event.K.Header;
    using G = TORTEVIO.Act.Inner.GlobalData;
    using GToFunctionsData = TORTEVIO.Act.Inner.FunctionsData;
    using GToGameObjectEvents = TORTEVIO.Act.Inner.GameObjectEvents;
    using GToGameObjectEventsComparer = TORTEVIO.Act.Inner.GameObjectEventsComparer;
    using GF = TORTEVIO.Act.Inner.F;
    using TORTEVIO.Math;

    // 피하고 싶지만, 로딩 부분때문에 추가
    using UnityObject = UnityEngine.Object;

    /// <summary>
    /// Its static methods all read Instance.GlobalData, so they depend on the singleton instance
    /// existing.
    /// </summary>
    public sealed class ActVVMgr : IIVVMgrBehaviourTemplete<ActVVMgr>
    {
        /// <summary>
        /// Shared event state; the helpers in Inner.F also reach it through
        /// ActVVMgr.Instance.GlobalData instead of taking it as a parameter.
        /// </summary>
        public G GlobalData = new G();

        // Position of the listener Notify is currently dispatching to, or -1 outside Notify.
        private int _notifyIndex = -1;

        /// <summary>
        /// GameStarter invokes this through reflection after every manager reports IsEndStart; it
        /// does nothing here.
        /// </summary>
        public void MgrFinalInit()
        {

        }

        protected override void VV_Awake()
        {
            // Registers the buffer swap with order 0, so it runs in FrameEnder's end-of-frame pass
            // after this frame's Update and its Notify, in ascending order among the other
            // registered updaters.
            TORTEVIO.Client.FrameEnder.AddLastUpdateFunctionInfoAndSort(0, F.IncreaseFrame);
        }

        /// <summary>
        /// Dispatches the current frame's events: listeners in ascending Priority, then each
        /// current event in insertion order, then each caller whose Header equals the event's
        /// Header. A listener with two matching callers gets the event twice; an event with no
        /// matching caller is skipped.
        /// </summary>
        private void Notify()
        {
            var gd = Instance.GlobalData;
            var gameObjectEvents = gd.GameObjectEventsList;

            if (!gd.FunctionsData.IsSorted)
            {
                // Re-sorts only after RegisteLister has set IsSorted to false; removals keep the
                // order, so they leave it set. List.Sort is not stable, so listeners with equal
                // Priority may change places.
                gameObjectEvents.Sort(gd.GameObjectEventsComparer);
                gd.FunctionsData.IsSorted = true;
            }

            // The index is a field rather than a local so that DestoryLister, called from a
            // callback, can step it back; Count is re-read each pass for the same reason.
            for (_notifyIndex = 0; _notifyIndex < gameObjectEvents.Count; ++_notifyIndex)
            {
                var gameObjectEvent = gameObjectEvents[_notifyIndex];

                bool isInOSetFlag = (gd.FunctionsData.CurrentFlag & gameObjectEvent.AcceptEventFlag) != 0 ? true : false;

                // false러도 실행하는 이유는 
                // [현재 입력된 이베트] == [콜백된 이벤트]
                //  이기 때문
                isInOSetFlag = true;

                if (isInOSetFlag)
                {
                    var vvEvents = gd.FunctionsData.CurrentEvents;

                    // The count is taken per listener, so an event that a callback adds through
                    // AddEventImmediately is not seen by the listener running now or by earlier
                    // ones, but is seen by every later listener in this pass.
                    var vvEventCount = vvEvents.Count;
                    for (int j = 0; j < vvEventCount; ++j)
                    {
                        var e = vvEvents[j];

                        for (int k = 0; k < gameObjectEvent.Callers.Count; ++k)
                        {
                            var kindEvent = gameObjectEvent.Callers[k];

                            if (kindEvent.Header == e.Header)
                            {
                                gameObjectEvent.Callers[k].Call(e);
                            }
                        }
                    }
                }
            }
            // Back to -1, so a DestoryLister outside dispatch never shifts anything, because a
            // found index is at least 0.
            _notifyIndex = -1;
        }


        #region Static Function


        /// <summary>
        /// Writes straight into the current buffers. If Notify has not yet run this frame, the
        /// event is dispatched this frame. If it already has, the next IncreaseFrame clears the
        /// event without it ever being dispatched.
        /// </summary>
        [TORTEVIO.VVAttribute.T.StaticMethodAutoGenerate("특수한 경우에 사용하는 이벤트 추가 함수")]
        static void AddEventImmediately(TORTEVIO.UnityShare.IEvent e)
        {
            var gd = Instance.GlobalData;

            // 64 쪼가리를 동일하게 반복적으로 배치
            var index = (int)e.Header;
            // Folds the header into one of 64 bit positions, so headers 64 apart share a slot; a
            // header value of 70 gives 6.
            index %= 64;
            gd.FunctionsData.CurrentFlag = gd.FunctionsData.CurrentFlag.AddFlag(index);

            gd.FunctionsData.CurrentEvents.Add(e);
        }

        /// <summary>
        /// The event goes into the next buffer, becomes current after the end-of-frame
        /// IncreaseFrame, and is dispatched by Notify in the following frame's Update. Adding the
        /// same event twice dispatches it twice.
        /// </summary>
        [TORTEVIO.VVAttribute.T.StaticMethodAutoGenerate("이벤트 추가(대부분의 경우 AddEventImmediately는 사용하면 안된다)")]
        public static void AddEvent(TORTEVIO.UnityShare.IEvent e)
        {
            var gd = Instance.GlobalData;

            // 64 쪼가리를 동일하게 반복적으로 배치
            var index = (int)e.Header;
            index %= 64;
            gd.FunctionsData.NextFlag = gd.FunctionsData.NextFlag.AddFlag(index);

            gd.FunctionsData.NextEvents.Add(e);
        }

        /// <summary>
        /// Creates the listener's entry on first use with the given priority; a later call for the
        /// same listener keeps the first priority and only appends the caller and its flag bit.
        /// </summary>
        [TORTEVIO.VVAttribute.T.StaticMethodAutoGenerate("이벤트를 등록한다.")]
        public static void RegisteLister(TORTEVIO.UnityShare.IEventCaller eventCaller, TORTEVIO.UnityShare.IEventLisner lister, int priority)
        {
            var gd = Instance.GlobalData;

            if (!GF.IsExistGameObjectEvents(lister))
            {
                GF.AddExistGameObjectEvents(lister, priority);
            }

            var gameObjectEvents = GF.GetGameObjectEvents(lister);
            // 64 이상이면 다시 몇개씩 나통어서 계산한다. 
            var extraIndex = GF.TypeToAddFlagIndex(eventCaller.EventType);
            // 현재 프레임에 갖는 GameObject
            gameObjectEvents.AcceptEventFlag = gameObjectEvents.AcceptEventFlag.AddFlag(extraIndex);

            // Forces Notify to re-sort, because a new entry is appended at the end of the list
            // whatever its priority.
            gd.FunctionsData.IsSorted = false;


            // 어떤 이벤트인지
            gameObjectEvents.Callers.Add(eventCaller);
        }
        /// <summary>
        /// Removes the listener's whole entry with all its callers; an unknown listener is ignored.
        /// When called during Notify, the index adjustment below keeps the loop from skipping a
        /// listener.
        /// </summary>
        [TORTEVIO.VVAttribute.T.StaticMethodAutoGenerate("등록된 이벤트를 제거한다.")]
        public static void DestoryLister(TORTEVIO.UnityShare.IEventLisner lister)
        {
            if (!GF.IsExistGameObjectEvents(lister))
                return;


            var gd = Instance.GlobalData;
            var gameObjectEvents = GF.GetGameObjectEvents(lister);

            var removeIndex = gd.GameObjectEventsList.IndexOf(gameObjectEvents);
            if (removeIndex >= 0)
            {
                gd.GameObjectEventsList.RemoveAt(removeIndex);
                // Example: while Notify is at index 3, removing index 1 or 3 shifts later entries
                // left and sets the index to 2, so the loop's ++ lands on the entry that was at 4.
                // Removing index 5 leaves it unchanged.
                if (removeIndex <= Instance._notifyIndex)
                    Instance._notifyIndex--;
            }
        }

        /// <summary>
        /// Runs once per frame from FrameEnder after Notify. It empties the slot just dispatched
        /// and advances CurrentSwitchFrame, which turns the queued next slot into the current one
        /// and the emptied slot into the new next one, without copying.
        /// </summary>
        [TORTEVIO.VVAttribute.T.StaticMethodAutoGenerate("이벤트 프레임을 증가 시키다.")]
        public static void IncreaseFrame()
        {
            // -Next
            // [Odd][Even]
            //
            // Next-
            // [Odd | Even]

            var gd = Instance.GlobalData;

            // Evice 갱신
            {
                gd.FunctionsData.CurrentFlag = ulong.MinValue;
                gd.FunctionsData.CurrentEvents.Clear();
                gd.FunctionsData.CurrentSwitchFrame++;

                var max = Int32.MaxValue;

                // Wraps to 0 before the counter can overflow: reaching Int32.MaxValue sets it back
                // to 0.
                if (gd.FunctionsData.CurrentSwitchFrame == max)
                {
                    gd.FunctionsData.CurrentSwitchFrame -= max;
                }
            }
        }

        #endregion

        #region EventFunctions
        protected override void VV_Update()
        {
            this.Notify();
        }

        protected override void VV_OnEventRegiste()
        {
        }

        protected override void VV_Start()
        {

        }

        protected override void VV_Validate()
        {

        }

        protected override void VV_MakeEditorInitState()
        {

        }
        #endregion

        /// <summary>
        /// Reuse pool for event objects, grouped into buckets by part of the header value and
        /// marked taken or free through IsUsing.
        /// </summary>
        public class Pool
        {
            #region Inner Value
            // enum Header에는 MainType가 들어가 있어서 다른 숫자로 표현
            public const int MainTypeStartOffset = 10000000; // 1000만
            public const int SubTypeStartOffset = 100000;

            public const int DivIdSudId = 100;

            /// <summary>
            /// Buckets are indexed by the value computed in GetFromPool, and each is created lazily
            /// with the default capacity.
            /// </summary>
            public static System.Collections.Generic.List<IEvent>[] _events = new System.Collections.Generic.List<IEvent>[50005];
            private static int PartEventDetaultCapacity = 16;
            #endregion

            #region Static Functions
            /// <summary>
            /// Returns the first free pooled event in the header's bucket whose Header equals the
            /// request, marking it in use; if there is none, it appends a new T, marks it and
            /// returns it. The cast assumes every pooled event with that header is a T; otherwise
            /// it throws InvalidCastException.
            /// </summary>
            public static T GetFromPool<T>(EventHeader header) where T : VVEvent, new()
            {
                // 예시
                // 변환
                // 10,000,000 + 100,000 + i
                // 10,000,000 개의 메인 타입 + 100,000 세부 타입 + 몇번째 이벤크

                // int part index
                int headerValue = (int)header;

                // Takes the digits above the sub-type offset, modulo 100. A header value of
                // 10,200,003 gives 102 % 100 = 2, so several headers can share a bucket and are
                // told apart by the Header check below.
                var divIndex = (headerValue / SubTypeStartOffset) % DivIdSudId;

                if (_events[divIndex] == null)
                    _events[divIndex] = new List<IEvent>(PartEventDetaultCapacity);

                var arr = _events[divIndex];
                var count = arr.Count;

                for (int i = 0; i < count; ++i)
                {
                    var e = arr[i];

                    if (!e.IsUsing && e.Header == header)
                    {
                        e.IsUsing = true;
                        return (T)e;
                    }
                }

                // Buckets only grow; freed objects are found again by the scan above rather than
                // removed.
                arr.Add(new T());
                arr[arr.Count - 1].IsUsing = true;
                return (T)arr[arr.Count - 1];
            }

            /// <summary>
            /// Only clears IsUsing. The object stays in its bucket and can be handed out by the
            /// next matching GetFromPool, so the caller must stop using it.
            /// </summary>
            public static void ReturnToPool(VVEvent e)
            {
                e.IsUsing = false;
            }
            #endregion
        }
    }
}
