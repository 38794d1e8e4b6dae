namespace TORTEVIO.Packet.T
{
    /// <summary>
    /// Payload carried by ReqPacket. Only SD's layout depends on V.
    /// </summary>
    public abstract class PacketData
    {
        protected PacketData()
        {

        }
        public int V { get; set; }// 패킷 버전 정보
        public string SD { get; set; }// 문자로 전달할 데이터. 패킷의 패킷 버전에 따라서 다르게 전송될 수 있다.
        public byte[] BD { get; set; }// 바이너리 형식으로 전달할 데이터. 패킷의 버전과 상관없이 항상 사용
    }
}
