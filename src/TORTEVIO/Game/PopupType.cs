namespace TORTEVIO.Game
{
    /// <summary>
    /// There are no explicit values, so inserting a popup shifts all later ones; GameReview is last
    /// at 28.
    /// </summary>
    public enum PopupType
    {
        None,
        UnknownError,
        UnknownErrorMiniGameResult,
        InvalidAccessToken,
        DisconnnectWithServer,
        ServerInspect,
        RetryConnecting,
        InternetState,
        Logout,
        ExitGame,
        UpdateApplication,
        NotEnoughVenus,
        FullVenus,
        ViewVenusAds,
        UnableToViewAds,
        UnableToRanking,
        InvalidReqValue,

        LoginAgain, // 서버와 연결이 끊겨 재접속을 요함 
        InvalidLoginInfo, // 다른 계정으로 로그인 해주세요
        BlockAccount, // 관리자에 의한 사용자 정지
        InvalidMiniGameResult,    // 부정한 게임 진행으로 게임을 종료합니다.
        MustCloseGame,            // 앱을 종료해주세요
        AlertGuest,                // 로그인 하지 않은 게스트일 경우 계정을 연동시키라고 알려줌 !

        AlreadyLinkedAccount,   // 이미 연동된 계정입니다. 
        LinkComplete,           // 연동이 완료되었습니다. 
        AlreadyLinkNow,        // 연동이 중복중인 것 같습니다.
        PurchaseComplete,       // 보석을 구입했습니다.
        PurchaseFailed,         // 보석 구입에 실패했습니다. 
        GameReview,             // 게임 리뷰 남기려가기 
    }
}
