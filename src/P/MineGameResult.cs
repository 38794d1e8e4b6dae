/*
 * Reports a finished Mine mini game. GetFromPool puts the collect and NazarCount values, score,
 * remaining seconds, play time and G.MiniGameKey into the shared Req, with GameType Mine. ParseRes
 * returns a Res with the record flag, ranks and score, or null.
 */
using System;
using Newtonsoft.Json.Linq;
using TORTEVIO.Game;

namespace P
{
    public sealed class MineGameResult : IPacket
    {
        public MineGameResult() : base(Packet.MineGameResult)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public TORTEVIO.Game.MiniGame GameType;

            public int MiniGameKey;

            public int CollectCount;
            public int NazarCount;
            public int Score;
            public float RemainSec;

            public float Time;

            public bool Continue;

            public Req() : base(P.Packet.MineGameResult)
            {
            }

            /// <summary>
            /// Parameters come in the order collect, nazar, score, remaining seconds, time.
            /// remainSec and time are both float, so mixing them up still compiles. Continue is
            /// reset to false on each call.
            /// </summary>
            public static Req GetFromPool(int collectCount, int nazarCount, int score, float remainSec, float time)
            {
                gReq.GameType = MiniGame.Mine;
                gReq.MiniGameKey = G.MiniGameKey;
                gReq.CollectCount = collectCount;
                gReq.NazarCount = nazarCount;
                gReq.RemainSec = remainSec;
                gReq.Score = score;
                gReq.Time = time;
                gReq.Continue = false;
                return gReq;
            }

            public override P.IRes ParseRes(string text)
            {
                try
                {
                    return TORTEVIO.Json.F.ToObject<Res>(text);
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        public sealed class Res : IRes
        {
            public bool NewRecord;
            public int TotalRank = -1;
            public int GameRank = -1;
            /// <summary>
            /// Stays -1 in a constructed Res until a value is assigned.
            /// </summary>
            public int Score = -1;

            public Res() : base(P.Packet.MineGameResult, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.MineGameResult, serverUd)
            {
            }
        }

    }
}
