/*
 * Groups event headers into bands of 10000, one band per event sort. Each band opens with an
 * explicit _Begin value and counts up from there, so UI_UpdateControlAnimation is 50001 and UI_End
 * is 50004.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Event.K {
    public enum Header
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Act_Begin = 10000,
        Act_End,
        
        Game_Begin = 20000,
        Game_End,
        
        ResourceData_Begin = 30000,
        ResourceData_End,
        
        Scene_Begin = 40000,
        Scene_End,
        
        UI_Begin = 50000,
        UI_UpdateControlAnimation,
        UI_SimpleRequest,
        UI_CloseGroupRequest,
        UI_End,
        
        /// <summary>
        /// End follows UI_End, so it is 50005, not a small count.
        /// </summary>
        End
    }
}
