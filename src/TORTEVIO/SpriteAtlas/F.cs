using System;
using UnityEngine;
using TORTEVIO.SpriteAtlas.K;
using TORTEVIO.SpriteAtlas.T;

namespace TORTEVIO.SpriteAtlas
{
	public static class F
	{
		public static ISpriteAtlas GetByIndex(int kindTypeIndex)
		{
			var atlas = SpriteAtlasVVMgr.Instance.GetSpriteAtlasByIndex( kindTypeIndex);

            return atlas;
        }

		/// <summary>
		/// Starts loading only from LoadState.None. It then finds the sprite whose name encodes
		/// index0 and caches its position. index0 must be below MaxIndexBuffer.
		/// </summary>
		public static void SetSprite(ISpriteAtlas atlas, ref UnityEngine.Sprite lhs, int index0, GetSpriteFromAtlasInfo info)
		{
            if (atlas.LoadState != LoadState.Complete && atlas.LoadState == LoadState.None)
            {
                {
                    atlas.Load();
                }
            }

            if ( info.IndexBuffer == null)
            {
                info.IndexBuffer = new int[info.MaxIndexBuffer];
                for (int i = 0; i < info.MaxIndexBuffer; ++i)
                {
                    info.IndexBuffer[i] = -1;
                }
            }

            var atlasIndex = info.IndexBuffer[index0];

            if ( atlasIndex == -1)
            {
                // If several sprites match, the last one wins.
                for (int i = 0; i < atlas.Sprites.Length; ++i)
                {
                    var sprite = atlas.Sprites[i];

                    if (sprite.name.StartsWith(info.Prefix) == false)
                    {
                        continue;
                    }

                    var tmpIndex0 = GetIndex(sprite.name, info.Index0StartOffset, info.Index0Length);

                    if (tmpIndex0 == index0)
                    {
                        atlasIndex = i;
                        info.IndexBuffer[index0] = atlasIndex;
                    }
                }
            }

            lhs = (atlasIndex == -1) ? null : atlas.Sprites[atlasIndex];
        }


        /// <summary>
        /// Any character other than a digit counts as 0.
        /// </summary>
        static int CharToInt(char c)
        {
            int tmp = c - 48;
            tmp = (tmp < 0) ? 0 : tmp;
            tmp = (tmp > 9) ? 0 : tmp;
            return tmp;
        }

        /// <summary>
        /// Reads decimal digits from the name. For example, "icon_0123" with start 5 and length 4
        /// gives 123.
        /// </summary>
        static int GetIndex(string ori, int startIndex, int length)
        {
            int i = 0;
            for (int j = 0; j < length; j++)
            {
                int multi = (int)System.Math.Pow(10, length - 1 - j);
                int tmp = CharToInt(ori[startIndex + j]) * multi;
                i += tmp;
            }

            return i;
        }
    }
}
