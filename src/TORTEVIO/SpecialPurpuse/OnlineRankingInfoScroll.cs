/*
 * Exposes the ranking page's scroll control under another namespace, adding no members.
 */
namespace TORTEVIO.SpecialPurpuse
{
    public class OnlineRankingInfoScroll : TORTEVIO.UI.Group.RankingPage.OnlineRankingScroll.Control
    {
    }
}
