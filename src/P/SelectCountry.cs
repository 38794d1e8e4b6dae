/*
 * Sends the player's chosen country: GetFromPool writes the Country into the one Req shared by all
 * SelectCountry instances and returns it, and ParseRes returns a Res with only the base IRes
 * fields, or null if conversion throws.
 */
using System;
using Newtonsoft.Json.Linq;
using TORTEVIO.Option;

namespace P
{
    public sealed class SelectCountry : IPacket
    {
        public SelectCountry() : base(Packet.SelectCountry)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public TORTEVIO.Option.Country Country;

            public Req() : base(P.Packet.SelectCountry)
            {
            }

            /// <summary>
            /// The country comes from the caller here, unlike Login, which always sends Global.
            /// </summary>
            public static Req GetFromPool(Country country)
            {
                gReq.Country = country;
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
            public Res() : base(P.Packet.SelectCountry, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.SelectCountry, serverUd)
            {
            }
        }
    }
}
