/*
 * Asks the server for a ranking list: GetFromPool records which RankingType and RankingViewType to
 * fetch in the shared Req, and ParseRes returns a Res whose OnlineRanking holds the list, or null
 * on failure.
 */
using System;
using Newtonsoft.Json.Linq;
using T.Data;
using TORTEVIO.Ranking;

namespace P
{
    public sealed class GetRanking : IPacket
    {
        public GetRanking() : base(Packet.GetRanking)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();


        public sealed class Req : IReq
        {
            public RankingType Type;
            public RankingViewType viewType;

            public Req() : base(P.Packet.GetRanking)
            {
            }

            /// <summary>
            /// Both values replace those from the previous call on the same shared object.
            /// </summary>
            public static Req GetFromPool(RankingType type, RankingViewType viewType)
            {
                gReq.Type = type;
                gReq.viewType = viewType;               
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
            /// Neither constructor sets this field, so a constructed Res holds null here until it
            /// is assigned.
            /// </summary>
            public OnlineList OnlineRanking;

            public Res() : base(P.Packet.GetRanking, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.GetRanking, serverUd)
            {
            }
        }
    }
}
