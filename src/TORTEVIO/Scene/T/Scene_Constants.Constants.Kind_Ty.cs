/*
 * The only member is None, at zero.
 */
namespace TORTEVIO.Scene.T
{
    public enum Kind
    {
        None,
    }
}
