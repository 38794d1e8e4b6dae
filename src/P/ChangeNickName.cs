/*
 * Sends a nickname change: GetFromPool stores the new name in the one Req shared by all
 * ChangeNickName instances, and ParseRes yields a Res carrying only the IRes base fields, or null
 * if the text cannot be converted.
 */
using System;
using Newtonsoft.Json.Linq;

namespace P
{
    public sealed class ChangeNickName : IPacket
    {
        public ChangeNickName() : base(Packet.ChangeNickName)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public string NickName;

            public Req() : base(P.Packet.ChangeNickName)
            {
            }

            /// <summary>
            /// The name is stored exactly as given; null or empty values are not rejected here.
            /// </summary>
            public static Req GetFromPool(string nickName)
            {
                gReq.NickName = nickName;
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
            public Res() : base(P.Packet.ChangeNickName, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.ChangeNickName, serverUd)
            {
            }
        }
    }
}
