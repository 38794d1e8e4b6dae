/*
 * Lists two main scenes, Resources at 1 and UI at 2, between None and End.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Scene.K {
    public enum MainScene
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Resources,
        UI,
        End
    }
}
