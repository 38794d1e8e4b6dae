using UnityEngine;
using TORTEVIO.R.K;


namespace TORTEVIO.R
{
    /// <summary>
    /// An empty abstract base that ties IRVVMgr to the SpriteGroups enum for RVVMgr.
    /// </summary>
    public abstract class RVVMgrAutoGen : IRVVMgr<SpriteGroups>
    {
        protected RVVMgrAutoGen()
        {
        }
    }
}
