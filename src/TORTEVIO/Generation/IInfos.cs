/*
 * Holds a project module kind and a file name, like ClassRuntimeInfo.
 */
namespace TORTEVIO.Generation
{
    public class IInfos
    {
        public ProjectModuleKind ProjectKind;
        public string FileNameWithoutExtention;
    }
}
