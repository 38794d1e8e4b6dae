/*
 * Lists two states between None and End: Changing at 1 and Normal at 2.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Scene.K {
    public enum MainSceneState
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Changing,
        Normal,
        End
    }
}
