/*
 * Test data object usable as both request and response content. Public fields hold table-style
 * values, while a ResourceDatas container holds keyed values such as Val1. The container is what
 * MakeResPacketData serializes to JSON and what SetFromResPacketData parses back from the packet.
 */
using System.Collections.Generic;
using TORTEVIO.T;
using TORTEVIO.Packet;
using TORTEVIO.Packet.T;
using TORTEVIO.Packet.K;
using TORTEVIO.Scene.K;

namespace TORTEVIO.Scene.T
{
    /// <summary>
    /// UI씬을 띄우는 데 필요한 데이터
    /// </summary>
    /// <remarks>
    /// 테스트용
    /// </remarks>
    public sealed class UISceneDataTest : IReq, IRes
    {
        // 테이블의 값들
        public int IntValue;
        public Kind KindValue;
        public string StringValue;
        public int[] IntValues;
        public Kind[] KindValues;
        public string[] StringValues;
        public List<int> IntValueList;
        public List<Kind> KindValueList;
        public List<string> StringValueList;

        // 컨테이너(Getter/Setter)
        private TORTEVIO.T.ResourceDatas _resDatas = new TORTEVIO.T.ResourceDatas();
        public TORTEVIO.T.ResourceDatas ResDatas { get { return _resDatas; } }

        // 컨테이너 보충(Getter/Setter)
        public int Val1
        {
            get
            {
                // Val1 has no backing field: it reads the "Val1" entry of _resDatas and SetVal1
                // writes it, so the value is part of the JSON built by MakeResPacketData.
                return _resDatas.GetInt32("Val1", 0);
            }
        }

        public void SetVal1(int rhs)
        {
            _resDatas.AddOrReplace("Val1", rhs, 0);
        }

        public TORTEVIO.Packet.T.ReqPacket MakeReqPacketData()
        {
            return null;
        }

        public void SetFromReqPacketData(TORTEVIO.Packet.T.ReqPacket packetData)
        {
            return;
        }

        /// <summary>
        /// The response packet is tagged ResourceData_UISceneGetAndUpdateMany, with V set to 1 and
        /// the container JSON placed in SD.
        /// </summary>
        public TORTEVIO.Packet.T.ResPacket MakeResPacketData()
        {
            // JSON으로 변환.
            string resDatasJson = TORTEVIO.Json.F.ToJson<TORTEVIO.T.ResourceDatas>(_resDatas);
            // 요청 템플릿 설정.
            var packetData = new TORTEVIO.Packet.T.ResPacket<UISceneDataTest>
            {
                PacketKind = TORTEVIO.Packet.K.Packet.ResourceData_UISceneGetAndUpdateMany,
                PacketData = { V = 1, SD = resDatasJson },
            };
            // 결과.
            return packetData;
        }

        /// <summary>
        /// Parses the packet's SD text back into a ResourceDatas object and reads its keys.
        /// </summary>
        public void SetFromResPacketData(TORTEVIO.Packet.T.ResPacket packetData)
        {
            // 결과 JSON에서 데이터를 추출해서 컨테이너를 채워준다.
            TORTEVIO.T.ResourceDatas resDatas = TORTEVIO.Json.F.ToObject<TORTEVIO.T.ResourceDatas>(packetData.PacketData.SD);
            string[] keys = resDatas.keys();
            for (int i = 0; i < keys.Length; ++i)
            {
            }
        }
    }
}
