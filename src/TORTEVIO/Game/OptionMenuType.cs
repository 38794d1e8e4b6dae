namespace TORTEVIO.Game
{
    /// <summary>
    /// BGM is 1 and SFX is 2 here, while in OptionType SFX is 0 and BGM is 1. Convert between them
    /// by name.
    /// </summary>
    public enum OptionMenuType
    {
        None,
        BGM,
        SFX,
        BugReport,
        SendMsg, // 구글 플레이 스토어나 앱스토어 리뷰 남기기 
        ChangeFlag,
        Logout
    }
}
