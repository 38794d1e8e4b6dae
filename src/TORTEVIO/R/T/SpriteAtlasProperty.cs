/*
 * A mutable pair of a SpriteGroups kind and a LoadPolicy, with no behaviour.
 */
using TORTEVIO.R.K;


namespace TORTEVIO.R.T
{
    public sealed class SpriteAtlasProperty
    {
        public SpriteGroups Kind { get; set; }
        public LoadPolicy LoadPolicy { get; set; }
    }
}
