/*
 * Each value equals ActiveState × 2 + BtnSwap, so Enable (1) with Normal (1) gives EnableNormal,
 * which is 3.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum BtnSwapActiveState
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        DisableClick = 0,
        DisableNormal,
        EnableClick,
        EnableNormal
    }
}
