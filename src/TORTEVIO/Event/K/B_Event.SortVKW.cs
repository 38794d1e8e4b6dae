/*
 * Lists five event sorts. Each value times 10000 gives that sort's _Begin value in Header, so UI
 * at 5 gives 50000.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Event.K {
    public enum Sort
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Act,
        Game,
        ResourceData,
        Scene,
        UI,
        End
    }
}
