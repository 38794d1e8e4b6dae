/*
 * Announces the start of a mini game: GetFromPool stores the chosen MiniGame in the shared Req,
 * and ParseRes returns a Res whose MiniGamekey carries a key for that game, or null.
 */
using System;
using Newtonsoft.Json.Linq;
using TORTEVIO.Game;

namespace P
{
    public sealed class StartMiniGame : IPacket
    {
        public StartMiniGame() : base(Packet.StartMiniGame)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public TORTEVIO.Game.MiniGame GameType;

            public Req() : base(P.Packet.StartMiniGame)
            {
            }

            public static Req GetFromPool(MiniGame gameType)
            {
                gReq.GameType = gameType;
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
            /// Spelled with a lower-case k, unlike G.MiniGameKey. Neither constructor sets it, so
            /// it is 0 until assigned.
            /// </summary>
            public int MiniGamekey;

            public Res() : base(P.Packet.StartMiniGame, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.StartMiniGame, serverUd)
            {
            }
        }
    }
}
