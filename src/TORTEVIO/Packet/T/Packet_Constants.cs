/*
 * Declares request and response types that convert to and from ReqPacket and ResPacket data, with
 * one method for each direction.
 */
namespace TORTEVIO.Packet.T
{
    public interface IReq
    {
        void SetFromReqPacketData(ReqPacket packetData);
        ReqPacket MakeReqPacketData();
    }

    public interface IRes
    {
        void SetFromResPacketData(ResPacket packetData);

        ResPacket MakeResPacketData();
    }
}
