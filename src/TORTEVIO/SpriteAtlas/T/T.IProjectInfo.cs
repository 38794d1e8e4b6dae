/*
 * Abstract factory whose static Instance reports the atlas count and builds each atlas.
 */
namespace TORTEVIO.SpriteAtlas.T
{
    public abstract class IProjectInfo
    {
        public static IProjectInfo Instance;

        public abstract int MaxSpriteAtlas();
        public abstract ISpriteAtlas CreateInstance(int kindTypeIndex);
    }
}
