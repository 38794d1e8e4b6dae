/*
 * AutoFix is -1000, so Success, declared next, becomes -999. Zero, the default value, names
 * neither member.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.CheckAndFixer.K {
    public enum Result
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        AutoFix = -1000,
        Success
    }
}
