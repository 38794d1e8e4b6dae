/*
 * Checks the client version: GetFromPool puts the app version string and login platform into the
 * shared Req, and ParseRes returns a Res with TestSreverUrl and a BeginTime and EndTime pair, or
 * null.
 */
using System;
using Newtonsoft.Json.Linq;
using TORTEVIO.Server;

namespace P
{
    public sealed class VersionCheck : IPacket
    {
        public VersionCheck() : base(Packet.VersionCheck)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public string ApkVersion;

            public LoginPlatform LoginPlatform;

            public Req() : base(P.Packet.VersionCheck)
            {
            }

            public static Req GetFromPool(string apkVersion, LoginPlatform loginPlatform)
            {
                gReq.ApkVersion = apkVersion;
                gReq.LoginPlatform = loginPlatform;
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
            public string TestSreverUrl;

            /// <summary>
            /// Both times start at C.Time.BeginTime, so in a constructed Res they are equal and
            /// describe an empty span, like the initial G.AppServer inspection times.
            /// </summary>
            public System.DateTime BeginTime = C.Time.BeginTime;

            public System.DateTime EndTime = C.Time.BeginTime;

            public Res() : base(P.Packet.VersionCheck, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.VersionCheck, serverUd)
            {
            }
        }
    }
}
