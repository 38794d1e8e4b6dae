/*
 * An empty sealed class with no members.
 */
using UnityEngine;

namespace TORTEVIO.R.T
{
    public sealed class SpriteAtlasRuntion
    {

    }
}
