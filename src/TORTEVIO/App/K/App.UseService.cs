/*
 * Lists five external services. There is no None or End member, so ZenDesk is zero and also the
 * default value.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.App.K {
    public enum UseService
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        ZenDesk,
        NaverCafe,
        GooglePlay,
        FaceBook,
        GameCenter
    }
}
