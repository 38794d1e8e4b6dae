/*
 * Lists three failure reasons at 1 to 3, between None at zero and End at 4.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Scene.K {
    public enum MainSceneChangeFailReason
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Fail_AlreadySceneChange,
        Fail_CanTChangeCurrentScene,
        Fail_CanTDownLoadResource,
        End
    }
}
