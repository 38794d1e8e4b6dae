/*
 * Packet wrappers that turn packet data back into content objects. Each MakeContent override
 * creates a fresh Ty, lets it read from this packet through SetFromReqPacketData or
 * SetFromResPacketData, and returns Result.Success without checking anything.
 */
namespace TORTEVIO.Packet.T
{
    public abstract class ResPacket
    {
        public TORTEVIO.Packet.K.Packet PacketKind { get; set; }
        public abstract TORTEVIO.Packet.K.Result MakeContent<Ty>(out Ty content) where Ty: class, TORTEVIO.Packet.T.IRes, new();
        public PacketData PacketData { get; set; }
    }

    public sealed class ReqPacket<TReq> : ReqPacket where TReq: class, TORTEVIO.Packet.T.IReq, new()
    {
        public ReqPacket()
        {
        }

        public override TORTEVIO.Packet.K.Result MakeContent<Ty>(out Ty content)
        {
            content = new Ty();
            content.SetFromReqPacketData(this);
            return TORTEVIO.Packet.K.Result.Success;
        }
    }

    public sealed class ResPacket<TRes> : ResPacket where TRes: class, TORTEVIO.Packet.T.IRes, new()
    {
        public ResPacket()
        {
        }

        /// <summary>
        /// TRes is not used here; the created type is the method's own Ty.
        /// </summary>
        public override TORTEVIO.Packet.K.Result MakeContent<Ty>(out Ty content)
        {
            content = new Ty();
            content.SetFromResPacketData(this);
            return TORTEVIO.Packet.K.Result.Success;
        }
    }
}
