/*
 * Lists six sprite categories between None at 0 and End at 7, from CenterRanking at 1 to
 * GuardianInfoWindow at 6.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum SpriteCategory
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        CenterRanking,
        CommonPopup,
        MainBottom,
        MainUpper,
        MyInfoWindow,
        GuardianInfoWindow,
        End
    }
}
