/*
 * Holds the event bus's shared state, reached through ActVVMgr.Instance.GlobalData: the listener
 * records that Notify walks, the double-buffered FunctionsData, and the comparer used to sort the
 * records.
 */
namespace TORTEVIO.Act.Inner
{
    using System.Collections.Generic;
    using TORTEVIO.Admin;
    using TORTEVIO.UI;
    using TORTEVIO.UnityShare;

    public sealed class GlobalData
    {
        public List<GameObjectEvents> GameObjectEventsList = new List<GameObjectEvents>();
        public FunctionsData FunctionsData = new FunctionsData();

        public GameObjectEventsComparer GameObjectEventsComparer = new GameObjectEventsComparer();

        public GlobalData()
        {
            this.OddFrameEvents = new List<IEvent>();
            this.EvenFrameEvents = new List<IEvent>();

            this.OddFlag = ulong.MinValue;
            this.EvenFlag = ulong.MinValue;

            this.IsOddFrame = true;
        }

        /// <summary>
        /// The odd/even lists and flags have private setters and are assigned only in the
        /// constructor: empty lists, zero flags and IsOddFrame true.
        /// </summary>
        public List<IEvent> OddFrameEvents { get; private set; }
        public List<IEvent> EvenFrameEvents { get; private set; }


        // 프레임 flag값(이 프레임에서 쌓이는 큐어 객체)
        public ulong OddFlag { get; private set; }
        public ulong EvenFlag { get; private set; }
        public bool IsOddFrame { get; private set; }
    }
}
