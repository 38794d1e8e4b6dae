/*
 * Lists three stored amounts, Coin, Crystal and GameLife, at 1 to 3, between None and End.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Game.K {
    public enum Storage
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Coin,
        Crystal,
        GameLife,
        End
    }
}
