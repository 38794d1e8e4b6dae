/*
 * Builds output file paths for one module under a root folder. The module name is used both as the
 * folder and as the file-name prefix, followed by a fixed suffix for kinds, types, extra types and
 * act files.
 */
namespace TORTEVIO.Generation.T
{
    public sealed class GenerateFilePaths
    {
        private string _rootFolder;
        private string _moduleName;

        public GenerateFilePaths(string rootFolder, string projectName, string moduleName)
        {
            _rootFolder = rootFolder;
            _moduleName = moduleName;
        }

        public string ModuleName
        {
            get { return _moduleName; }
        }

        public string KindsAutoGenPath
        {
            // Trailing slashes are trimmed so no doubled separator appears. Root "C:\Gen\" with
            // module "Foo" gives "C:\Gen/Foo/FooKinds_AutoGen.cs" ("/" serves Windows too).
            get { return string.Format("{0}/{1}/{1}{2}", _rootFolder.TrimEnd(new char[] { '/', '\\' }), _moduleName, "Kinds_AutoGen.cs"); }
        }

        public string TypesAutoGenPath
        {
            // Same pattern as KindsAutoGenPath with the Types_AutoGen.cs suffix, e.g.
            // C:\Gen/Foo/FooTypes_AutoGen.cs.
            get { return string.Format("{0}/{1}/{1}{2}", _rootFolder.TrimEnd(new char[] { '/', '\\' }), _moduleName, "Types_AutoGen.cs"); }
        }

        public string ExtraTypesAutoGenPath
        {
            // The path is rebuilt on every read, and the trim returns a new string, leaving
            // _rootFolder unchanged.
            get { return string.Format("{0}/{1}/{1}{2}", _rootFolder.TrimEnd(new char[] { '/', '\\' }), _moduleName, "ExtraTypes_AutoGen.cs"); }
        }

        public string ActAutoGenPath
        {
            // Differs from ActPath only by the _AutoGen part of the suffix.
            get { return string.Format("{0}/{1}/{1}{2}", _rootFolder.TrimEnd(new char[] { '/', '\\' }), _moduleName, "Act_AutoGen.cs"); }
        }


        public string ActPath
        {
            // The only path without the _AutoGen suffix: "C:\Gen/Foo/FooAct.cs".
            get { return string.Format("{0}/{1}/{1}{2}", _rootFolder.TrimEnd(new char[] { '/', '\\' }), _moduleName, "Act.cs"); }
        }
    }
}
