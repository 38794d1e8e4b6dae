namespace TORTEVIO.Network.K
{
    /// <summary>
    /// States follow declaration order from BeforeSending at 1 to WaitDelete at 4.
    /// </summary>
    public enum PacketWorkingState
    {
        None,
        BeforeSending,      //  패킷 요청 전 
        Working,            // 요청을 시도했음 (BeforeSend -> Working 특정 시그널이 지나가면서 석팅됨 )
        Complete,           // 체크인 요청이 완료됨. 소멸까지 시간이 남음 
        WaitDelete,  // 소멸 대기 

        End
    }
}
