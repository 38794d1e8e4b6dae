/*
 * The only member, AnimationKind, is zero, which is also the default value.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Event.K {
    public enum UI_UpdateControlAnimation
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        AnimationKind,
    }
}
