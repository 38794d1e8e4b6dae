/*
 * Holds a single real member, BelongToScene at 1, between None and End.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum Category
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        BelongToScene,
        End
    }
}
