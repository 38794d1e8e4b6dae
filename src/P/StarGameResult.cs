/*
 * Reports a finished Star mini game. GetFromPool fills the shared Req with the received-object
 * array, score, play time and G.MiniGameKey, with GameType Star and Continue false. ParseRes
 * returns a Res with the record flag, ranks and score, or null when conversion throws.
 */
using System;
using Newtonsoft.Json.Linq;
using UnityEngine;
using TORTEVIO.Game;

namespace P
{
    public sealed class StarGameResult : IPacket
    {
        public StarGameResult() : base(Packet.StarGameResult)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public TORTEVIO.Game.MiniGame GameType;

            public int MiniGameKey;

            public int[] ReceiveObject;
            public int Score;

            public float Time;

            public bool Continue;

            public Req() : base(P.Packet.StarGameResult)
            {
            }

            /// <summary>
            /// receiveObject is stored by reference, not copied, so later writes to that array
            /// change this request.
            /// </summary>
            public static Req GetFromPool(int[] receiveObject, int score, float time)
            {
                gReq.GameType = MiniGame.Star;
                gReq.MiniGameKey = G.MiniGameKey;
                gReq.ReceiveObject = receiveObject;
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
            /// <summary>
            /// -1 marks TotalRank, GameRank and Score as not yet assigned in a constructed Res.
            /// </summary>
            public int TotalRank = -1;
            public int GameRank = -1;
            public int Score = -1;

            public Res() : base(P.Packet.StarGameResult, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.StarGameResult, serverUd)
            {
            }
        }
    }
}
