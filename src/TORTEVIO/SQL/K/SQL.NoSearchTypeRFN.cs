/*
 * Lists four value types between None and End: Int 1, UInt 2, Int64 3 and Text 4.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.SQL.K {
    public enum NoSearchType
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Int,
        UInt,
        Int64,
        Text,
        End
    }
}
