namespace TORTEVIO.Server
{
	/// <summary>
	/// Success is zero and every error is negative, so a less-than-zero test catches all errors.
	/// </summary>
	public enum Err
    {
        /// <summary>
        /// Every code has an explicit value, so moving lines keeps the numbers. A new code needs a
        /// value not yet used.
        /// </summary>
        InvalidReqValue = -100000,  // day 파라매터가 이상한 요청에 대응하기 위함   
        Unknown = -99999,       //unknown time 이런 류의 에러를 수정하기 위해서 쓰일 수 있도록 지정한다.

        OverflowFreeAds = -99998,   // 무료 광고보기 request 이후 다시 request 때 day 값이 17시간을 안지났을 때

            
        // server <-> unity CM_New 
        TinkerBellAds = -99997,
        CantConnentToServer = -99996,
        InvalidNickName = -99995,
        TooShortNickName = -99994,
        TooLongNickName = -99993,
        AlreadyUseNickName = -99992,
        InValidUserIdOrToken = -99991,
        UnKnownCoupon = -99990,
        AlreadyUseCoupon = -99989,

        //이전 result 에서는 받아옵니다. 이후에 실패했을 때 해당 에러를 띄워주면서 다시 요청을 보냅니다.
        PullCoupon = -99988,

        // Special_Event 횡 스크롤 용
        CanTHandleSpecialEvent = -99987,
        AlreadyParticeSpecialEvent = -99986,
        TooShortTime = -99985,
        TimeOver = -99984,
        NotBuyItem = -99983,

        //Raid
        InValidRaidkey = -99982,    //잘못된 raid key 
        NotMatchAPKVersion = -99981, // 앱버전이 일치하지 않는다. (업데이트가 필요함)

        InvalidStoreItem = -99980,  // 처리할 수 없는 Item 관련 정보 

        NotIncluePaymentInfo = -99979,  // 결제 시스템 관련 정보가 없음 
        AlreadyUsePayInfo = -99978, // 이미 사용한 transactionId 처리 불가능 
        AlreadyRaidReward = -99977, // 이미 보상받음 

        UnknownRankingUser = -99976, // 랭킹에서 알 수 없는 사용자에 대한 호출 요청 

        NotEnoughAwakenGage = -99975,  // 각성 게이지 모자람 
        NotEnoughSummonGage = -99974,  // 소환 게이지 모자람 

        AlreadyLinkedAccount = -99973, // 이미 연동된 계정 


        //Admin

        // user 
        Admin_NotExistParameter = -50000,
        Admin_InvalidAdminParameter = -49999,
        Admin_NotImpl = -49998,

        //Push
        Admi_PushMsg_PullMessage = -49997,
        Admi_PushMsg_InvalidCount = -49996,
        Admi_PushMsg_InvalidMsgType = -49995,
        Admi_PushMsg_SQLError = -49994,

        InValidMsgId = -49993,

        NoMoreSummonRelic = -49992, // 레릭 뽑기는 1000번까지만 가능 

        NotEnoughVenus = -49991,    // 볼품없는 카드 뽑기 실패 개수 모
        NotEnoughRuby = -49990,     // 루비 개수 모자림 

        TimeSetErr = -49989,        // 클라이언트의 시간이 이상하게 책정되어 있다.



        NotUserAdminOrDeveloper = -49988,

        UserBlockState = -49987, // 사용자가 block 설정됨 

        MainUnitRankingChangeFail = -49986,    // 메인유닛 등급이 맞지않어서 변경 실패 

        HasNotAwakenableGuardian = -49985, // 각성시킬 수 있는 수호신이 존재하지 않음 

        InvalidGoogleAccessToken = -49984,

        NotEnoughUserMsgBox = -49983,

        NotEnoughMinigameMoney = -49982,
        NotEnoughEmerald = -49981,

        NotEnoughTranscendenceStone = -49980,        // 초월석이 부족함 


        //==============

            
        // BackupUserData
        UserDataBackUp_BlockUser = -10000,
        UserDataBackUp_DoubtHack = -9999,
        UserDataBackUp_NotExistServerUd = -9998,
        UserDataBackUp_NotExisetUserData = -9997,
        UserDataBackUp_LackData = -9996,
        UserDataBackUp_InvalidUserid = -9995,
        UserDataBackUp_Unknown = -9994,

        // Payment
        NotExistPayment = -9993,

        // server 점검 
        ServerInspect = -9992,

        ProcessPacketData = -9991, //C# 잘못된 json 데이터 !

        InValudServant = -9990,

        FailAdvanture = -9989,     // 모험돌파 실패 

        /// <summary>
        /// Zero is the only non-negative code; the three blocks leave gaps between them that no
        /// code uses.
        /// </summary>
        Success = 0,
	}
} // end of namespace
