/*
 * Lists four atlas load states, None through UnLoading at 0 to 3, with no End member.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.SpriteAtlas.K {
    public enum LoadState
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Loading,
        Complete,
        UnLoading
    }
}
