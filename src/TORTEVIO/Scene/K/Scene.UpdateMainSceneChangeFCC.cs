/*
 * Lists four states, declared alphabetically from Fail at 1 to Updating at 4, with End at 5.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Scene.K {
    public enum UpdateMainSceneChange
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Fail,
        StartUpdate,
        Success,
        Updating,
        End
    }
}
