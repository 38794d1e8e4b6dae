namespace TORTEVIO.Packet.T
{
    // 요청 패킷은 클라이언트와 서버가 같이 사용
    public abstract class ReqPacket
    {
        public TORTEVIO.Packet.K.Packet PacketKind { get; set; } // 패킷의 종류를 나타냄. 종류에 따른 성격/속성이 존재한다.
        public PacketData PacketData { get; set; }          // 패킷의 종류에 허용되는 데이터가 담겨있다.

        /// <summary>
        /// Ty must be a class that implements IReq and has a public parameterless constructor. The
        /// returned Result reports the outcome.
        /// </summary>
        public abstract TORTEVIO.Packet.K.Result MakeContent<Ty>(out Ty content) where Ty : class, IReq, new();
    }
}
