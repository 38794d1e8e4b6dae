/*
 * Builds the login exchange. GetFromPool writes the device id, login platform and id token into
 * the shared Req, always sets Country to Global and stamps Now with the current UTC time. ParseRes
 * returns a Res with NeedAdsReset and ImageCDNId, or null.
 */
using System;
using Newtonsoft.Json.Linq;
using UnityEngine;
using TORTEVIO.Option;
using TORTEVIO.Server;

namespace P
{
    public sealed class Login : IPacket
    {
        public Login() : base(Packet.Login)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            /// <summary>
            /// This field is not taken as an argument; GetFromPool overwrites any earlier value
            /// with Global.
            /// </summary>
            public TORTEVIO.Option.Country Country;

            /// <summary>
            /// GetFromPool never sets this field, so it keeps whatever was last assigned to the
            /// shared Req.
            /// </summary>
            public string GcmId;

            public string IdToken;

            /// <summary>
            /// Stamped during GetFromPool, so it records when the request was filled, not when it
            /// was sent.
            /// </summary>
            public DateTime Now;

            public string DeviceId;

            public LoginPlatform LoginPlatform;

            public Req() : base(P.Packet.Login)
            {
            }

            public static Req GetFromPool(string deviceId, LoginPlatform loginPlatform, string idToken)
            {
                gReq.DeviceId = deviceId;
                gReq.LoginPlatform = loginPlatform;
                gReq.IdToken = idToken;
                gReq.Country = TORTEVIO.Option.Country.Global;
                gReq.Now = System.DateTime.UtcNow;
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
            public bool NeedAdsReset;

            public string ImageCDNId;

            public Res() : base(P.Packet.Login, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.Login, serverUd)
            {
            }
        }
    }
}
