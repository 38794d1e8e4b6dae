/*
 * Defines a request with no fields of its own beyond IReq. GetFromPool only hands back the shared
 * static Req, so whatever UserId, Token and PacketOrder it last held are sent again unless reset.
 */
using System;
using Newtonsoft.Json.Linq;

namespace P
{
    public sealed class GameReview : IPacket
    {
        public GameReview() : base(Packet.GameReview)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public Req() : base(P.Packet.GameReview)
            {
            }

            public static Req GetFromPool()
            {
                return gReq;
            }

            /// <summary>
            /// Returns null instead of throwing when the reply text cannot be converted to a Res.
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
            public Res() : base(P.Packet.GameReview, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.GameReview, serverUd)
            {
            }
        }
    }
}
