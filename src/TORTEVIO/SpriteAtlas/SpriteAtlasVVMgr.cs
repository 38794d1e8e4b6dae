/*
 * Keeps a lazily filled list of atlases, one slot per kind index, and creates each atlas on first
 * request through the static IProjectInfo.Instance factory. That factory must be assigned before
 * the first lookup. Each update releases pending SetSpriteData entries whose atlas has finished
 * loading. When no entry was in use at the start of an update, it trims the list back to its
 * default size of 12.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TORTEVIO.SpriteAtlas.K;
using TORTEVIO.SpriteAtlas.T;
using TORTEVIO.UnityShare;

namespace TORTEVIO.SpriteAtlas
{
    public sealed class SpriteAtlasVVMgr : IIVVMgrBehaviourTemplete<SpriteAtlasVVMgr>
    {
        [SerializeField]
        public List<ISpriteAtlas> SpriteAtlasList;


        /// <summary>
        /// kDefaultSetSpriteData is a compile-time const, so using it here before its declaration
        /// is valid. The list starts empty, and 12 is only its initial capacity.
        /// </summary>
        public List< SetSpriteData> SetSpriteDataList = new List<SetSpriteData>(kDefaultSetSpriteData);
        private const int kDefaultSetSpriteData = 12;

        static IProjectInfo s_ProjectInfo
        {
            get
            {
                return IProjectInfo.Instance;
            }
        }

        public ISpriteAtlas GetSpriteAtlasByIndex(int kindTypeIndex)
        {
            if (SpriteAtlasList == null)
            {
                // The list is filled with MaxSpriteAtlas nulls, so kindTypeIndex must be in [0,
                // MaxSpriteAtlas), or the indexer throws ArgumentOutOfRangeException.
                SpriteAtlasList = new List<ISpriteAtlas>(Enumerable.Repeat<ISpriteAtlas>(null, s_ProjectInfo.MaxSpriteAtlas()));
            }

            // Each slot is created once and the same instance is returned after that.
            if ( SpriteAtlasList[kindTypeIndex] == null)
            {
                var instance = s_ProjectInfo.CreateInstance( kindTypeIndex);

                SpriteAtlasList[kindTypeIndex] = instance;
            }

            return SpriteAtlasList[kindTypeIndex];

        }

        public void SpriteTest()
        {

        }

        #region overrides

        protected override void VV_Awake()
        {
        }


        #region editor initialize functions

        protected override void VV_MakeEditorInitState()
        {
        }

        #endregion

        protected override void VV_OnEventRegiste()
        {
        }

        protected override void VV_Start()
        {            
        }

        protected override void VV_Update()
        {
            // This flag turns true if any entry was in use when the scan began, even one released
            // in this same pass. The trim below therefore waits one more update after the last
            // release.
            bool isRemainInKernel = false;
            for (int i = 0; i < this.SetSpriteDataList.Count; ++i)
            {
                var instance = this.SetSpriteDataList[i];
                if (instance.IsUsing == false)
                {
                    continue;
                }

                isRemainInKernel = true;

                // An entry stays in use until its atlas reports Complete, and is then released in
                // the same pass that finds it complete.
                if (instance.SpriteAtlas.LoadState == LoadState.Complete)
                {
                    instance.IsUsing = false;
                }
            }


            if (isRemainInKernel == false)
            {
                if ( this.SetSpriteDataList.Count > SpriteAtlasVVMgr.kDefaultSetSpriteData)
                {
                    // The first 12 entries are kept and only the extras are removed. For example,
                    // a count of 15 removes 3 entries starting at index 12.
                    var count = this.SetSpriteDataList.Count - SpriteAtlasVVMgr.kDefaultSetSpriteData;
                    this.SetSpriteDataList.RemoveRange(SpriteAtlasVVMgr.kDefaultSetSpriteData, count);
                }
            }
        }

        protected override void VV_Validate()
        {
        }

        #endregion
    }
}
