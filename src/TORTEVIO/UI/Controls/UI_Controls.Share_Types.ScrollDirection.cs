/*
 * Lists two scroll directions: Verical is zero and the default, and Horizontal is one.
 */
namespace TORTEVIO.UI.Controls
{
    public enum ScrollDirection
    {
        Verical,    //수직
        Horizontal  // 수평
    }
}
