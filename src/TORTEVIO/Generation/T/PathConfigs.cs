/*
 * Holds named directories for shared code, the server, Unity asset folders, kinds and dynamic tag
 * helpers. None has a default, so each is null until set.
 */
namespace TORTEVIO.Generation.T
{
    public sealed class PathConfigs
    {
        public PathConfigs()
        {

        }

        public string ShareDirectory { get; set; }
        public string ServerShareDirectory { get; set; }
        public string UnityShareDirectory { get; set; }
        public string UnityMainAssetsDirectory { get; set; }
        public string UnityMoveAssetsDirectoryA { get; set; }
        public string UnityMoveAssetsDirectoryB { get; set; }
        public string KindDirectory { get; set; }
        public string ServerProjectDirectory { get; set; }
        public string ServerWWWRootDirectory { get; set; }
        public string TagHelperDynamicDirectory { get; set; }
    }
}
