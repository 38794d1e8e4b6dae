/*
 * Lists four main menu entries after None, with no End member.
 */
namespace TORTEVIO.Game
{
    public enum MainMenuType
    {
        None,
        RewardAds,  //광고 보기
        Ranking,
        Option,
        Cafe,
    }
}
