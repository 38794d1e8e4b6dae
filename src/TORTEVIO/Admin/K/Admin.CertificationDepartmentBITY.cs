/*
 * Lists three sign-in providers, Facebook, Google and Naver, at 1 to 3, between None and End.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Admin.K {
    public enum CertificationDepartment
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Facebook,
        Google,
        Naver,
        End
    }
}
