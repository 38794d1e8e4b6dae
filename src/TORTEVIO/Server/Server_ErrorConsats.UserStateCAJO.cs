namespace TORTEVIO.Server
{
    /// <summary>
    /// Values are explicit, so they stay fixed when lines move; Guest is the highest at 7.
    /// </summary>
    public enum UserState
    {
        Normal = 0,
        Admin = 1,
        Developer = 2,
        SpecialPurpose = 3, // 클라이언트 외부의 데이터가 필요한 경우 사용함 
        Caution = 4,     // 부정 의심 / 클라이언트 검수 불필요함
        Block = 5,       // 부정 계정 / 클라이언트 게임 진행 불가능 
        NotRegisteRanking = 6,     // 보상 / 클라이언트 게임 진행 불가능
        Guest = 7,     //구글 /  애플 계정이 연동되지 않는 상태 

    }
}
