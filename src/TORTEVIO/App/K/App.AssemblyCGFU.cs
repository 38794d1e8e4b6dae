/*
 * Names nine assembly kinds between None and End, from the shared kinds through Unity, Server and
 * Admin. Share is 1, Admin is 9 and End is 10.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.App.K {
    public enum Assembly
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Share,
        UnityShare,
        UnityEditorShare,
        ServerShare,
        ProjectShare,
        ProejctPublisherShare,
        Unity,
        Server,
        Admin,
        End
    }
}
