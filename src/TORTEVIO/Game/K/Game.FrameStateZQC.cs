/*
 * Names five update phases, declared alphabetically, between None at 0 and End at 6.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Game.K {
    public enum FrameState
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        BeforeUpdate,
        Coroutine,
        EndFrameCoroutine,
        LateUpdate,
        Update,
        End
    }
}
