/*
 * SendPacket only asks content for its request packet through MakeReqPacketData and returns that
 * packet to the caller.
 */
using UnityEngine;
using TORTEVIO.Packet;

namespace TORTEVIO.Packet
{
    public static class F
    {
        /// <summary>
        /// 패킷을 보낸다.
        /// </summary>
        public static TORTEVIO.Packet.T.ReqPacket SendPacket<Ty>(Ty content) where Ty : class, TORTEVIO.Packet.T.IReq, new()
        {
            TORTEVIO.Packet.T.ReqPacket reqPacket = content.MakeReqPacketData();
            return reqPacket;
        }
    }
}
