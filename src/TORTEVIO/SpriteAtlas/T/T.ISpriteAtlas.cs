/*
 * Abstract atlas holding its Sprites array, kind index, load policy and load state, which starts
 * at None. Load and UnLoad have empty bodies here, so the state changes only through the LoadState
 * setter.
 */
using UnityEngine;
using TORTEVIO.R.K;
using TORTEVIO.SpriteAtlas.K;

namespace TORTEVIO.SpriteAtlas.T
{
    public abstract class ISpriteAtlas
    {
        public UnityEngine.Sprite[] Sprites;

        public ISpriteAtlas(int kindIndex, LoadPolicy loadPolicy)
        {
            KindIndex = kindIndex;
            LoadPolicy = loadPolicy;
            LoadState = LoadState.None;
        }

        public int KindIndex { get; set; }
        public LoadPolicy LoadPolicy { get; set; }
        public LoadState LoadState { get; set; }

        public void Load()
        {
        }

        public void UnLoad()
        {
        }
    }
}
