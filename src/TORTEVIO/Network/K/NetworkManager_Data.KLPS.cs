#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Network.K {
    /// <summary>
    /// Failures are large negative codes, so any value below zero is a failure, and Success is 1.
    /// </summary>
    public enum AddPacketResult
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        Fail_AlreadyWorkingAnotherMainPacket = -1000000,
        Fail_AlreadyWorkingSamePacket = -999999,
        Faild_LogicError = -999998,
        None = 0,
        Success = 1,
        End = 2
    }
}

namespace TORTEVIO.Network.K
{
    /// <summary>
    /// None is zero, so a default PacketProperty has neither Allow nor NotAllow set.
    /// </summary>
    public enum MultySendStrategy
    {
        None,
        NotAllow,
        Allow,
        End
    }

    /// <summary>
    /// This is a separate list from P.Packet: VersionCheck is 1 here and 0 there.
    /// </summary>
    public enum Packet
    {
        None,
        VersionCheck,
        End
    }
}

namespace TORTEVIO.Network.T
{
    public struct AddPacketResult
    {
        public TORTEVIO.Network.K.AddPacketResult Result;
        public long Signal;
    }

    /// <summary>
    /// A default instance has Packet None, MaxTryCount 0 and ResponseWaitMilliseconds 0.
    /// </summary>
    public struct PacketProperty
    {
        public TORTEVIO.Network.K.Packet Packet;

        // 이미 처리중인 응답 대기 중인 패킷이 있을 때의 정책 
        // Allow = 이미 있어도 추가 허용 
        // NotAllow = 이미 패킷이 있는 경우 추가 불가능 
        public TORTEVIO.Network.K.MultySendStrategy MultySendStrategy;
        
        // 1보다 크면 재전송을 설정된 만큼 진행한다.      
        public int MaxTryCount;
        
        // 요청을 보내고 응답을 몇 초(밀리 세컨드) 만에 받을 것인가 
        public int ResponseWaitMilliseconds;
    }
}
