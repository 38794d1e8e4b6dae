/*
 * Zero, the default value, is neither NotMatchReqPacketKind nor Success.
 */
namespace TORTEVIO.Packet.K
{
    public enum Result
    {
        NotMatchReqPacketKind = -100000,

        Success = 1,
    }
}
