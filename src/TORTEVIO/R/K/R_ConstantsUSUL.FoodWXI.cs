/*
 * Lists fifteen numbered food kinds after None, with no End member. Each Food_NN has the value NN,
 * so Food_07 is 7.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum Food
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Food_01,
        Food_02,
        Food_03,
        Food_04,
        Food_05,
        Food_06,
        Food_07,
        Food_08,
        Food_09,
        Food_10,
        Food_11,
        Food_12,
        Food_13,
        Food_14,
        Food_15
    }
}
