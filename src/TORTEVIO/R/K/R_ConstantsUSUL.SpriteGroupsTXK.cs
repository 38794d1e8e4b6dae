/*
 * Common and Crew have explicit negative values. End is 3, the number of members before it, not a
 * bound on their values.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum SpriteGroups
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Common = -1347704036,
        Crew = -424290570,
        End = 3
    }
}
