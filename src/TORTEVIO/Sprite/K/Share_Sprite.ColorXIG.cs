/*
 * Lists 24 named colors with no None member, so Black is zero and the default. End is 24, the
 * color count. UnityEngine also defines Color, so a file that imports both needs a qualified name.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Sprite.K {
    public enum Color
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        Black,
        White,
        Blue,
        Brown,
        Pink,
        Gray,
        Red,
        Yellow,
        Green,
        DarkBlue,
        DarkGray,
        DarkGreen,
        DarkOrange,
        DarkRed,
        DeepPink,
        LightBlue,
        LightGray,
        LightGreen,
        LightPink,
        LightYellow,
        Chocolate,
        Gold,
        HotPink,
        Orange,
        End
    }
}
