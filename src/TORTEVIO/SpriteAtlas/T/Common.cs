/*
 * An atlas type that passes a fixed integer key and the StreamingAssets load policy to its
 * ISpriteAtlas base.
 */
using TORTEVIO.R.K;

namespace TORTEVIO.SpriteAtlas.T
{
    public class Common : ISpriteAtlas
    {
        public Common()
            : base(-1347704036, TORTEVIO.R.K.LoadPolicy.StreamingAssets)
        {
        }
    }
}
