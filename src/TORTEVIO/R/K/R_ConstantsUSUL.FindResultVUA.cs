/*
 * Success is zero and therefore the default, so an unset result reads as Success. The three
 * failures follow at 1 to 3.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum FindResult
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        Success,
        Fail_NotExistSpriteGroup,
        Faild_CanTFindRuntimInfo,
        Faild_InvalieSpriteFormat,
    }
}
