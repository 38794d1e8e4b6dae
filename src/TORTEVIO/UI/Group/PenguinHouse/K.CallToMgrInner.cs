// ReSharper disable once CheckNamespace
namespace TORTEVIO.UI.Group.PenguinHouse
{
    /// <summary>
    /// Groups plain data structs only; none of them has methods or logic.
    /// </summary>
    public class CallToMgrInner
    {
        public CallToMgrInner() { }

        public struct PenguinHouseGameState
        {
            public bool play;
        }

        /// <summary>
        /// LeaveGame holds a single int field named NoUse.
        /// </summary>
        public struct LeaveGame
        {
            public int NoUse;
        }

        public struct PausePenguinHouseButtonClick
        {
            public bool isExit;
        }

        /// <summary>
        /// Holds a combo string, a failure count, an integer score and a float play time.
        /// </summary>
        public struct SendPenguinHouseResult
        {
            public string ComboInfo;
            public int FailedCount;
            public int Score;
            public float PlayTime;
        }
    }
}
