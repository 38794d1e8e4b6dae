/*
 * Numbers packets in bands, each opened by a _Begin member with an explicit value. ResourceData
 * starts at 20002, right after Game_End, so its four packets are 20003 to 20006. Its explicit
 * ResourceData_End, 20007, equals the next implicit value.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Packet.K {
    public enum Packet
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Act_Begin = 10000,
        Act_End,
        Game_Begin = 20000,
        Game_End,
        ResourceData_Begin = 20002,
        ResourceData_UISceneDisplayLog,
        ResourceData_UISceneGetAndUpdateMany,
        ResourceData_UISceneGetAndUpdateSingle,
        ResourceData_UISceneSyncCloud,
        ResourceData_End = 20007,
        Scene_Begin = 30000,
        Scene_End,
        UI_Begin = 40000,
        UI_End,
        /// <summary>
        /// End follows UI_End, so it is 40002.
        /// </summary>
        End,
    }
}
