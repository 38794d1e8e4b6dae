/*
 * Lists two developer options between None and End: CheckHashValid at 1 and MakeFlagDisplay at 2,
 * so End is 3.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Share.K {
    public enum DevOptions
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        CheckHashValid,

        // 로그인 확인 없이 바로 게임 화면 이동 
        MakeFlagDisplay,
        End

    }
}
