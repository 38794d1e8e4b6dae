/*
 * Abstract manager base that forwards MakeEditorInitState to the subclass hook
 * VV_MakeEditorInitState; FindVVMgr returns null for any name.
 */
using UnityEngine;

using TORTEVIO.App;

namespace TORTEVIO.UnityShare
{
    public abstract class IIVVMgrBehaviour : IVVBehaviour, IMakeEditorInitState
    {
        #region Method - Abs
        protected abstract void VV_MakeEditorInitState();
        #endregion
        #region Method - Other
        public void MakeEditorInitState()
        {
            VV_MakeEditorInitState();
        }
        public static IIVVMgrBehaviour FindVVMgr(string mgrName)
        {
            return null;
        }
        #endregion
    }
}
