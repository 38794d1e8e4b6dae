/*
 * Reports a finished House mini game. GetFromPool fills the shared Req with the combo array,
 * score, failure count, play time and G.MiniGameKey, and fixes GameType to House. ParseRes
 * produces a Res holding the record flag, ranks and score, or null when conversion throws.
 */
using System;
using Newtonsoft.Json.Linq;
using TORTEVIO.Game;

namespace P
{
    public sealed class HouseGameResult : IPacket
    {
        public HouseGameResult() : base(Packet.HouseGameResult)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public TORTEVIO.Game.MiniGame GameType;

            public int MiniGameKey;

            public int[] ComboArray;

            public int Score;

            public int FailedCount;

            public float Time;

            public bool Continue;

            public Req() : base(P.Packet.HouseGameResult)
            {
            }

            /// <summary>
            /// Continue is forced to false on every call. Arguments come as combo, score, failed
            /// count, time, and swapping score and failedCount still compiles because both are int.
            /// </summary>
            public static Req GetFromPool(int[] comboArray, int score, int failedCount, float time)
            {
                gReq.GameType = MiniGame.House;
                gReq.MiniGameKey = G.MiniGameKey;
                gReq.ComboArray = comboArray;
                gReq.FailedCount = failedCount;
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

        /// <summary>
        /// TotalRank, GameRank and Score start at -1 in a constructed Res, and NewRecord starts
        /// false.
        /// </summary>
        public sealed class Res : IRes
        {
            public bool NewRecord;
            public int TotalRank = -1;
            public int GameRank = -1;
            public int Score = -1;

            public Res() : base(P.Packet.HouseGameResult, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.HouseGameResult, serverUd)
            {
            }
        }
    }
}
