/*
 * Follows the same pattern as Common with its own fixed key; it is unrelated to TORTEVIO.R.Crew.
 */
using TORTEVIO.R.K;

namespace TORTEVIO.SpriteAtlas.T
{
    public class Crew : ISpriteAtlas
    {
        public Crew()
            : base(-424290570, TORTEVIO.R.K.LoadPolicy.StreamingAssets)
        {
        }
    }
}
