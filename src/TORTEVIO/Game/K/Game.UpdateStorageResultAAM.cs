/*
 * Lists one shortage per Storage kind in the same order, so NotEnoughCoin through
 * NotEnoughGameLife share 1 to 3 with Coin, Crystal and GameLife. Success is 4 and End is 5.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Game.K {
    public enum UpdateStorageResult
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        NotEnoughCoin,
        NotEnoughCrystal,
        NotEnoughGameLife,
        Success,
        End
    }
}
