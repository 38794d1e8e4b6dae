/*
 * Holds the same five games in the same order as TORTEVIO.Game.MiniGame, so the values match, Mine
 * 1 to House 5, but there is no End.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum MiniGame
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Mine,
        Catch,
        Runner,
        Star,
        House
    }
}
