/*
 * Names the scopes client code can run in, between None at 0 and End at 11: two UI group phases,
 * seven Unity-prefixed callbacks, and event notification.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Client.K {
    public enum ScopeKind
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        UIGroup_Update,
        UIGroup_Start,
        Unity_Awake,
        Unity_Start,
        Unity_FixedUpdate,
        Unity_Update,
        Unity_OnGUI,
        Unity_LateUpdate,
        Unity_Validate,
        EventNotify,
        End
    }
}
