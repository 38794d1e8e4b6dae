/*
 * Values are explicit. End is fixed at 2 while Sprite's value is far higher, so End is not above
 * every member.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum R
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Sprite = 1805817890,
        End = 2
    }
}
