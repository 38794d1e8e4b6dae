/*
 * An empty type in TORTEVIO.R, separate from the same-named class nested in ActAutoGen.
 */
namespace TORTEVIO.R
{
    public class SpriteGroupsRuntimeDatas
    {
    }
}
