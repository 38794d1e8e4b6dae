/*
 * Lists two button faces: Click is zero and Normal is one, the low part of BtnSwapActiveState.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum BtnSwap
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        Click,
        Normal
    }
}
