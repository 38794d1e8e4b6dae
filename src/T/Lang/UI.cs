namespace T.Lang.UI
{
    // Each value is the index of its text in the array of the same name in
    // Resources/Language/<language>/Lang.json (R.Lang.Data.UIData).
    public enum Common
    {
        화면을_터치해_주세요 = 0,
    }

    public enum CheckNickName
    {
        사용할_수_없는_이름입니다 = 0,
        이름이_너무_깁니다 = 1,
        이름이_너무_짧습니다 = 2,
        이미_생성된_이름입니다 = 3,
    }

    public enum AlertMessage
    {
        게스트_로그인_시_랭킹에_등록_되지_않습니다 = 0,
        게임_접속_환경이_변경되었습니다 = 1,
        게임을_이용할_수_없는_계정입니다 = 2,
        게임을_재밌게_즐기셨나요 = 3,
        게임을_종료하시겠습니까 = 4,
        게임을_종료해_주세요 = 5,
        광고가_충전되지_않았습니다 = 6,
        광고를_보고_샛별을_받으시겠습니까 = 7,
        구입에_실패했습니다 = 8,
        구입이_완료되었습니다 = 9,
        데이터_또는_와이파이_연결을_확인해주세요 = 10,
        랭킹_정보를_가져올_수_없습니다 = 11,
        로그아웃_하시겠습니까 = 12,
        로그인을_다시_시도하십시오 = 13,
        샛별이_부족합니다 = 14,
        샛별이_최대치입니다 = 15,
        서버와_연결을_재시도합니다 = 16,
        서버와_연결이_끊어졌습니다 = 17,
        알_수_없는_오류가_발생했습니다 = 18,
        어플리케이션을_업데이트_해주세요 = 19,
        연동이_완료되었습니다 = 20,
        연동이_완료된_계정입니다 = 21,
        요청_데이터가_유효하지_않습니다 = 22,
        이미_연동된_계정입니다 = 23,
        접속정보가_유효하지않습니다 = 24,
        현재_서버_점검_중_입니다 = 25,
    }

    public enum LoadingPanel
    {
        게임센터_계정으로_로그인 = 0,
        구글_계정으로_로그인 = 1,
    }

    public enum NicknameWindow
    {
        닉네임_생성 = 0,
        닉네임_생성_규칙 = 1,
        닉네임_타이틀 = 2,
        닉네임을_입력해주세요 = 3,
    }

    public enum SelectCountryWindow
    {
        국기선택_타이틀 = 0,
        확인_버튼 = 1,
    }

    public enum MainPage
    {
        랭킹 = 0,
        메인_타이틀 = 1,
        옵션 = 2,
        점수 = 3,
        준비중입니다 = 4,
        카페 = 5,
    }

    public enum SelectGame
    {
        게임_방법 = 0,
        게임시작 = 1,
        기록없음 = 2,
        나의_기록 = 3,
    }

    public enum PauseWindow
    {
        계속하기 = 0,
        메인메뉴 = 1,
        일시정지 = 2,
        일시정지_횟수 = 3,
    }

    public enum OptionWindow
    {
        계정연동 = 0,
        국기교체 = 1,
        로그아웃 = 2,
        문의하기 = 3,
        배경음 = 4,
        버그제보 = 5,
        효과음 = 6,
    }

    public enum ResultGame
    {
        개인기록 = 0,
        게임_결과 = 1,
        게임랭킹 = 2,
        순위_1 = 3,
        순위_2 = 4,
        순위_3 = 5,
        순위_4 = 6,
        신기록_달성 = 7,
        통합랭킹 = 8,
    }

    public enum RankingPage
    {
        TOP100 = 0,
        내_순위 = 1,
        순위권_밖 = 2,
    }

    public enum PopupWindow
    {
        알림_타이틀 = 0,
        취소 = 1,
        확인 = 2,
    }

    public enum GameView
    {
    }

    public enum SelectLogin
    {
        게스트 = 0,
        게임센터_계정으로_로그인 = 1,
        구글_계정으로_로그인 = 2,
        로그인 = 3,
        성공_실패_경고 = 4,
    }

    public enum ExplainGame
    {
    }
}
