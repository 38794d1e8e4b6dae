/*
 * Packages a finished Catch mini game for the server. GetFromPool writes the combo array, score,
 * IlenoarCount, time and the current G.MiniGameKey into the single shared Req. ParseRes maps the
 * reply into a Res with the new-record flag, ranks and score, or returns null on any exception.
 */
using System;
using Newtonsoft.Json.Linq;
using TORTEVIO.Game;

namespace P
{
    public sealed class CatchGameResult : IPacket
    {
        public CatchGameResult() : base(Packet.CatchGameResult)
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
            public int IlenoarCount;

            public float Time;

            public bool Continue;

            public Req() : base(P.Packet.CatchGameResult)
            {
            }

            /// <summary>
            /// GameType is fixed to Catch and Continue is reset to false on every call. comboArray
            /// is stored by reference, not copied, so later writes to the caller's array show in
            /// the request.
            /// </summary>
            public static Req GetFromPool(int[] comboArray, int score, int ilenoarCount, float time)
            {
                gReq.GameType = MiniGame.Catch;
                gReq.MiniGameKey = G.MiniGameKey;
                gReq.ComboArray = comboArray;
                gReq.IlenoarCount = ilenoarCount;
                gReq.Score = score;
                gReq.Time = time;
                gReq.Continue = false;
                return gReq;
            }

            /// <summary>
            /// Any exception from TORTEVIO.Json.F.ToObject is swallowed, so a null return is the
            /// only sign that the text could not become a Res.
            /// </summary>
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
            /// <summary>
            /// A freshly constructed Res holds -1 in each rank and in Score until they are
            /// assigned.
            /// </summary>
            public int TotalRank = -1;
            public int GameRank = -1;
            public int Score = -1;

            public Res() : base(P.Packet.CatchGameResult, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.CatchGameResult, serverUd)
            {
            }
        }
    }
}
