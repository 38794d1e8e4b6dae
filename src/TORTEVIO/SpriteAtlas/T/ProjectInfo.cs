/*
 * Registers an instance as IProjectInfo.Instance and maps atlas kind indices to newly created
 * atlas objects.
 */
using UnityEngine;

namespace TORTEVIO.SpriteAtlas.T
{
    public class ProjectInfo : IProjectInfo
    {
        /// <summary>
        /// Runs only when ProjectInfo is first used, so IProjectInfo.Instance stays unset until
        /// something touches this type.
        /// </summary>
        static ProjectInfo()
        {
            IProjectInfo.Instance = new ProjectInfo();
        }

        public ProjectInfo()
        {
        }

        /// <summary>
        /// The count of 3 includes index 0, which CreateInstance maps to null.
        /// </summary>
        public override int MaxSpriteAtlas()
        {
            return 3;
        }

        /// <summary>
        /// Index 1 gives a new Common, index 2 a new Crew, and any other index null; each call
        /// creates a fresh object.
        /// </summary>
        public override ISpriteAtlas CreateInstance(int kindTypeIndex)
        {
            switch (kindTypeIndex)
            {
                case 1: return new TORTEVIO.SpriteAtlas.T.Common();
                case 2: return new TORTEVIO.SpriteAtlas.T.Crew();
            }
            return null;
        }
    }
}
