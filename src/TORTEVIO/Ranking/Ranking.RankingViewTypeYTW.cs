/*
 * Lists two ranking views: Top is zero and the default, and User is one.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Ranking {
    public enum RankingViewType
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        Top,    
        User,      
    }
}
