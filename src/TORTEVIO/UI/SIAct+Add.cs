/*
 * Declares static caches for the SIAct singleton and its group metadata, filled lazily by the
 * properties in the other SIAct part, plus the abstract hooks that supply those values.
 */
using System;

namespace TORTEVIO.UI
{
    public abstract partial class SIAct : SIAct_AutoGen
    {
        public static SIAct _instance;
        public static int _groupLength = 0;
        public static Type _groupType;
        public static string[] _groupNames;

        //# VVAPIAutoGen_Start_UIVVMgrSIAct
        #region 자동 생성
        protected abstract int GetGroupLengthInner();
        protected abstract System.Type GetGroupTypeInner();
        protected abstract string[] GroupNamesInner();
        #endregion 자동 생성
        //# VVAPIAutoGen_End_UIVVMgrSIAct
    }
}
