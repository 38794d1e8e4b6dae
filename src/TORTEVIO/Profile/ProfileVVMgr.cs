/*
 * A VVBehaviour_None-based manager that owns one GlobalData store of Info records and registers no
 * events.
 */
using UnityEngine;
using TORTEVIO.Profile.T;
using TORTEVIO.UnityShare;

namespace TORTEVIO.Profile
{
    public sealed class ProfileVVMgr : VVBehaviour_None<ProfileVVMgr>
    {
        public GlobalData GlobalData = new GlobalData();

        protected override void VV_OnEventRegiste()
        {
        }
    }
}
