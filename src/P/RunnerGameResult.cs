/*
 * Reports a finished Runner mini game. GetFromPool fills the shared Req with the cleared steps,
 * score, question time, play time and G.MiniGameKey, fixing GameType to Runner and Continue to
 * false. ParseRes maps the reply to a Res with the new-record flag, ranks and score, or null.
 */
using System;
using Newtonsoft.Json.Linq;
using TORTEVIO.Game;

namespace P
{
    public sealed class RunnerGameResult : IPacket
    {
        public RunnerGameResult() : base(Packet.RunnerGameResult)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public TORTEVIO.Game.MiniGame GameType;

            public int MiniGameKey;

            public int[] ClearSteps;
            public int Score;
            public float QuestionTime;

            public float Time;

            public bool Continue;

            public Req() : base(P.Packet.RunnerGameResult)
            {
            }

            /// <summary>
            /// qTime goes into QuestionTime and time into Time; both are float, so argument order
            /// matters. ClearSteps keeps a reference to the caller's array.
            /// </summary>
            public static Req GetFromPool(int[] clearSteps, int score, float qTime, float time)
            {
                gReq.GameType = MiniGame.Runner;
                gReq.MiniGameKey = G.MiniGameKey;
                gReq.ClearSteps = clearSteps;
                gReq.QuestionTime = qTime;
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
            /// <summary>
            /// False in a constructed Res; the rank and score fields below start at -1.
            /// </summary>
            public bool NewRecord;
            public int TotalRank = -1;
            public int GameRank = -1;
            public int Score = -1;

            public Res() : base(P.Packet.RunnerGameResult, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.RunnerGameResult, serverUd)
            {
            }
        }
    }
}
