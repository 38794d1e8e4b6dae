/*
 * An abstract holder of nested helpers. SpriteGroup maps a group name to a shared ISpriteAtals
 * object, and Sprite.Color forwards colour lookups to TORTEVIO.Sprite.F. The nested
 * SpriteGroupsRuntimeDatas class has no members.
 */
namespace TORTEVIO.R
{
    public abstract class ActAutoGen
    {
        public class SpriteGroupsRuntimeDatas
        {
        }


        public class SpriteGroup
        {
            /// <summary>
            /// A single Crew instance, shared by every lookup.
            /// </summary>
            private static Crew s_Crew = new Crew();

            public static ISpriteAtals FindSpriteGroupByName(string name)
            {
                // Every name resolves to the same object: "Crew" and any other string both return
                // s_Crew, so the result is never null.
                switch (name)
                {
                    case "Crew":
                        return s_Crew;
                    default:
                        return s_Crew;
                }
            }
        }


        public class Sprite
        {
            public static class Color
            {
                public static UnityEngine.Sprite GetColor(TORTEVIO.Sprite.K.Color color)
                {
                    // A straight pass-through that adds no caching or checks.
                    return TORTEVIO.Sprite.F.GetColor(color);
                }
            }
        }


        protected ActAutoGen()
        {
        }
    }
}
