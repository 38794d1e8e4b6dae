/*
 * Keeps the Compile items of up to ten .csproj files in step with directories on disk. Each
 * numbered slot names a csproj and its sync directories, both relative to a root directory. Sync
 * reads the slots by index through the shared OrderedInfo and gathers every .cs file under a
 * slot's directories as paths relative to the csproj folder. It then compares them with the
 * project's compile item group, and only when they differ does it rebuild that group and save the
 * file.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TORTEVIO.Colors;
using TORTEVIO.Reflection.T;
using TORTEVIO.Text;
using IOF = TORTEVIO.IO.F;
using ReflectionF = TORTEVIO.Reflection.F;

namespace TORTEVIO.Generation.T
{
    /// <summary>
    /// One project to sync: the csproj path and the directories whose .cs files it should compile,
    /// both relative to the root passed to Sync.
    /// </summary>
    public sealed class VsProjectSync
    {
        public string VsProjectPath;
        public List<string> SyncDirectories;

        public VsProjectSync()
        {
        }
    }

    public sealed class VsProjectSyncConfigs : ZeroName
    {
        public VsProjectSyncConfigs()
        {
        }

        public VsProjectSync VsProjectSync0 { get; set; }
        public VsProjectSync VsProjectSync1 { get; set; }
        public VsProjectSync VsProjectSync2 { get; set; }
        public VsProjectSync VsProjectSync3 { get; set; }
        public VsProjectSync VsProjectSync4 { get; set; }
        public VsProjectSync VsProjectSync5 { get; set; }
        public VsProjectSync VsProjectSync6 { get; set; }
        public VsProjectSync VsProjectSync7 { get; set; }
        public VsProjectSync VsProjectSync8 { get; set; }
        public VsProjectSync VsProjectSync9 { get; set; }

        /// <summary>
        /// Shared by all instances; Begin, End and GetItemByIndex let Sync read the numbered
        /// VsProjectSync slots by index.
        /// </summary>
        public static OrderedInfo<VsProjectSyncConfigs, VsProjectSync> _orderedInfo = new OrderedInfo<VsProjectSyncConfigs, VsProjectSync>();

        /// <summary>
        /// Adds every .cs file under the directory, including subfolders. Each path
        /// is made relative by removing the csproj folder from its start.
        /// </summary>
        private static void CollectAllCsFile(ref List<string> collectFile, string directory, string vsProjectDirectory)
        {
            var files = Directory.GetFiles(directory, "*.cs");
            foreach (var file in files)
            {
                // Both sides are given backslashes before the prefix is removed, so a path written
                // with forward slashes still matches the csproj folder.
                string checkVAl = file.Replace('/', '\\');
                string compileFileFullPath = Text.Act.RemoveDuplicateAtStart(checkVAl, vsProjectDirectory.Replace('/', '\\'));
                collectFile.Add(compileFileFullPath);
            }

            var directories = Directory.GetDirectories(directory);
            foreach (var dirPath in directories)
            {
                CollectAllCsFile(ref collectFile, dirPath, vsProjectDirectory);
            }
        }

        public void Sync(string rootDirectory)
        {
            for (int i = _orderedInfo.Begin; i < _orderedInfo.End; i++)
            {
                var item = _orderedInfo.GetItemByIndex(this, i);

                // A missing csproj stops the whole sync with a CodeGeneratorException whose File
                // is the expected path.
                string csprojPath = Text.Act.EndBy(rootDirectory, '\\') + item.VsProjectPath;
                if (!File.Exists(csprojPath))
                {
                    throw new CodeGeneratorException($"{"Error".Red().Bold()} csproj {item.VsProjectPath}이 존재하지 않는다")
                    {
                        File = csprojPath
                    };
                }

                string xmlText = IOF.ReadText(csprojPath);
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xmlText);
                // GetElementsByTagName searches the whole document, so ItemGroup elements at any
                // depth are candidates.
                var itemGroups = xmlDocument.GetElementsByTagName("ItemGroup");

                XmlNode compileNode = null;
                List<string> compileFileNames = new List<string>();
                foreach (var itemGroup in itemGroups)
                {
                    var itemGroupNode = itemGroup as XmlNode;
                    if (itemGroupNode.Name == "ItemGroup")
                    {
                        var firstChild = itemGroupNode.FirstChild;
                        // The first ItemGroup whose first child is a Compile element becomes the
                        // compile group. No other item group is changed.
                        if (firstChild != null && firstChild.Name == "Compile")
                        {
                            compileNode = itemGroupNode;
                            break;
                        }
                    }
                }

                if (null == compileNode)
                {
                    return;
                }

                // Files from all of the slot's sync directories go into one list, in the listed
                // directory order, with each folder's files before its subfolders' files. A
                // missing directory throws, again with File set to the csproj path.
                foreach (var syncDir in item.SyncDirectories)
                {
                    string syncFullPath = Text.Act.EndBy(rootDirectory, '\\') + syncDir;
                    if (!Directory.Exists(syncFullPath))
                    {
                        throw new CodeGeneratorException($"{"Error".Red().Bold()} directory {syncFullPath}이 존재하지 않는다")
                        {
                            File = csprojPath
                        };
                    }

                    string dirName = Path.GetDirectoryName(csprojPath);
                    CollectAllCsFile(ref compileFileNames, syncFullPath, dirName);
                }

                bool isSame = false;
                // The group counts as unchanged only if it has as many children as files were
                // found and each child's Include value is among them; in that case the csproj is
                // not rewritten.
                if (compileNode.ChildNodes.Count == compileFileNames.Count)
                {
                    isSame = true;
                    foreach (var childNode in compileNode)
                    {
                        var curCompileNode = childNode as XmlNode;
                        // The value is the text between the first two double quotes of the child's
                        // XML, so <Compile Include="Src\A.cs" /> gives Src\A.cs. A child without
                        // two quotes counts as a change.
                        int first = curCompileNode.OuterXml.IndexOf("\"");
                        if (first == -1)
                        {
                            isSame = false;
                            break;
                        }

                        int second = curCompileNode.OuterXml.IndexOf("\"", first + 1);
                        if (second == -1)
                        {
                            isSame = false;
                            break;
                        }

                        string checkName = curCompileNode.OuterXml.Substring(first + 1, (second - first) - 1);
                        int findIndex = compileFileNames.FindIndex(v => v == checkName);
                        if(findIndex == -1)
                        {
                            isSame = false;
                            break;
                        }
                    }
                }

                if(isSame)
                {
                    continue;
                }

                // The group is emptied and refilled with one Compile element per collected file,
                // in collection order.
                compileNode.InnerXml = string.Empty;
                foreach (var checkFileName in compileFileNames)
                {
                    compileNode.InnerXml += $"<Compile Include=\"{checkFileName}\" />";
                }

                // Two-space indentation and UTF-8 without a byte order mark.
                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                xmlWriterSettings.Indent = true;
                xmlWriterSettings.IndentChars = "  ";
                xmlWriterSettings.Encoding = new System.Text.UTF8Encoding(false);

                // The document is written to memory and flushed before its bytes replace the
                // csproj file.
                using (var memoryStream = new MemoryStream())
                {
                    using (var xmlWitdr = XmlWriter.Create(memoryStream, xmlWriterSettings))
                    {
                        xmlDocument.WriteTo(xmlWitdr);
                        xmlWitdr.Flush();
                        File.WriteAllBytes(csprojPath, memoryStream.ToArray());
                    }
                }
            }
        }

        public string ZeroName()
        {
            // Names VsProjectSync0, the first numbered slot, using a lambda so a rename carries
            // through.
            var ret = ReflectionF.GetPropertyName(() => VsProjectSync0);
            return ret;
        }
    }
}
