using UnityEngine;

namespace TORTEVIO.UI.Group.GemStoneMine
{
    /// <summary>
    /// Payload shapes for the manager calls of this mini-game; field order matches the order values
    /// are written after the header.
    /// </summary>
    public class CallToMgrInner
    {
        public CallToMgrInner() { }

        /// <summary>
        /// 보석광산캐기 미니게임 진행 상태
        /// </summary>
        public struct GemStoneMineGameState
        {
            /// <summary>
            /// Play is false when the game ends; Clear tells a full clear apart from a timeout.
            /// </summary>
            public bool Play;
            public bool Clear;
        }

        /// <summary>
        /// 게임 종료
        /// </summary>
        public struct LeaveGame
        {
            /// <summary>
            /// Carries nothing meaningful; kept so every call has a payload.
            /// </summary>
            public int NoUse;
        }

        /// <summary>
        /// 일시 정지
        /// </summary>
        public struct PauseGemStoneMineButtonClick
        {
            public bool isExit;
        }

        /// <summary>
        /// 보석광산캐기 게임 결과
        /// </summary>
        public struct SendGemStoneMineResult
        {
            public int CollectCount;
            public int Score;
            public int NazarCount;
            /// <summary>
            /// Remaining seconds can be negative, since trap penalties subtract without clamping.
            /// </summary>
            public float RemainTime;
            public float PlayTime;
        }
    }
}
