/*
 * One pending sprite request. SpriteAtlasVVMgr clears IsUsing once SpriteAtlas reports Complete.
 */
using UnityEngine;

namespace TORTEVIO.SpriteAtlas.T
{
    public class SetSpriteData
    {
        public bool IsUsing;

        public UnityEngine.Sprite Sprite;
        public int Index0;
        public GetSpriteFromAtlasInfo Info;
        public ISpriteAtlas SpriteAtlas;
    }
}
