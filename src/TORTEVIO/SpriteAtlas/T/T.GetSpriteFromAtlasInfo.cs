/*
 * Parameters for SpriteAtlas.F.SetSprite: the name prefix, where the decimal index starts in a
 * name, how many digits it has, and the buffer size. IndexBuffer is allocated by SetSprite and
 * caches atlas slots by index0, using -1 for unknown.
 */
using UnityEngine;

namespace TORTEVIO.SpriteAtlas.T
{
	public class GetSpriteFromAtlasInfo
	{
		public GetSpriteFromAtlasInfo( string prefix, int maxIndexBuffer, int index0StartOffset, int index0Length)
		{
			Prefix = prefix;
			MaxIndexBuffer = maxIndexBuffer;
			Index0StartOffset = index0StartOffset;
			Index0Length = index0Length;			
		}

		public string Prefix;

		public int MaxIndexBuffer;
		public int Index0StartOffset;
		public int Index0Length;

		public int[] IndexBuffer;

	}
}
