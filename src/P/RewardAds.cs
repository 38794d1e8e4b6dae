/*
 * Signals a rewarded ad to the server with no fields beyond IReq's: GetFromPool just returns the
 * shared Req, and ParseRes gives a Res with the base result fields, or null if the text cannot be
 * converted.
 */
using System;
using Newtonsoft.Json.Linq;

namespace P
{
    public sealed class RewardAds : IPacket
    {
        public RewardAds() : base(Packet.RewardAds)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public Req() : base(P.Packet.RewardAds)
            {

            }

            public static Req GetFromPool()
            {
                return gReq;
            }

            /// <summary>
            /// Catches every exception type, so callers have to test the result for null.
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
            public Res() : base(P.Packet.RewardAds, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.RewardAds, serverUd)
            {
            }
        }
    }
}
