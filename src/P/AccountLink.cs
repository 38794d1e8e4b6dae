/*
 * Builds the AccountLink exchange: every AccountLink instance points IReqData at one shared static
 * Req, GetFromPool writes the user id and both tokens into that Req, and ParseRes turns the reply
 * text into a Res, returning null when that fails.
 */
using System;
using Newtonsoft.Json.Linq;

namespace P
{
    public sealed class AccountLink : IPacket
    {
        public AccountLink() : base(Packet.AccountLink)
        {
            IReqData = gReq;
        }
        /// <summary>
        /// Static initialisers run before the first instance constructor, so gReq exists when the
        /// constructor reads it; all AccountLink instances share this one object.
        /// </summary>
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public string UserIdForAccountLink;
            public string AccessToken;
            public string IdToken;
            
            public Req() : base(P.Packet.AccountLink)
            {
            }

            /// <summary>
            /// Overwrites and returns the shared Req, so a later call changes the object an earlier
            /// caller still holds. The base fields UserId, Token and PacketOrder keep their
            /// previous values.
            /// </summary>
            public static Req GetFromPool(string userId, string accessToken, string idToken)
            {
                gReq.UserIdForAccountLink = userId;
                gReq.AccessToken = accessToken;
                gReq.IdToken = idToken;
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
            public Res() : base(P.Packet.AccountLink, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.AccountLink, serverUd)
            {
            }
        }
    }
}
