/*
 * Holds a single real member, Guardian at 1, between None and End at 2.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum Dependence
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Guardian,
        End
    }
}
