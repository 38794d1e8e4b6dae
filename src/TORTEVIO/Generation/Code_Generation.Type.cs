/*
 * Holds the marker text that brackets generated regions, the names of those regions, and the
 * suffixes for array and list members. It also lists the project modules. Inside this namespace, C
 * refers to this class and not to TORTEVIO.C.
 */
namespace TORTEVIO.Generation
{
    // 코드 자동 생성 대상 
    public static class C
    {
        /// <summary>
        /// Both prefixes end with a space, so a full marker is the prefix followed directly by a
        /// region name, as in event init.
        /// </summary>
        public const string StartAutoGenerateRegionPrigix   = "#region auto generate : ";
        public const string EndAutoGenerateRegionPrigix     = "#endregion // auto generate : ";
        
        public const string KindFunctionsRegion         = "generate kind function";
        public const string KindFunctionsOnlyEditorRegion = "only editor"; 
        public const string VVMgrStaticMethods          = "vv mgr static method"; 

        /// <summary>
        /// These suffixes match member names such as BoolArray and BoolList in the value-kind
        /// enums.
        /// </summary>
        public const string ArrayMemberSuffix           = "Array";
        public const string ListMemberSuffix            = "List";
    }
    public enum ProjectModuleKind
    {
        Clicker,
        H2,
        Share,
        UnityShare,
    }
} // end of TORTEVIO namespace
