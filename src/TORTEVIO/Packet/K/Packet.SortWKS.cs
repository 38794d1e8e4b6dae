/*
 * Lists four packet sorts between None and End. There is no ResourceData member, so Scene is 3,
 * not 4 as in the event Sort.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Packet.K {
    public enum Sort
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Act,
        Game,
        Scene,
        UI,
        End
    }
}
