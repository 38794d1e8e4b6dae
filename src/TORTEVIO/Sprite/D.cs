/*
 * Exposes the sprite-atlas directory name as a static string that can be reassigned.
 */
namespace TORTEVIO.Sprite
{
    public static class D
    {
        public static string RootSpriteAtlasDirectoryName = "SpriteAtlas";
    }
}
