/*
 * TotalRanking is zero. The five game rankings follow in the same order as TORTEVIO.Game.MiniGame,
 * so their values match it, Mine 1 to House 5 and End 6.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Ranking {
    public enum RankingType
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        TotalRanking,
        Mine,
        Catch,
        Runner,
        Star,
        House,
        End,
    }
}
