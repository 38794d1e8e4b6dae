/*
 * Turns JSON schema files into C# source text and writes it to disk. CollectGenerationAllInfo must
 * run first: it reads each source file, layers project, file, type and member settings, and stores
 * the resulting file, kind, type and member infos in AllInfos.Instance. GenerateCode then walks
 * AllInfos.Instance, builds enum, helper, type, extra-type, storage and packet text in
 * StringBuilders through nested Scoup blocks, and writes each output stamped with its source
 * file's time. That timestamp is what lets the next collection run tell which outputs are stale.
 * Separate entry points build link classes, tag helpers and reflection-based delegate wrappers
 * without touching AllInfos.Instance. Many builders leave placeholder tokens such as {Construct}
 * or [Req] and fill them with Replace once the enclosing blocks have closed.
 */
using System.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.IO;
using TORTEVIO;
using TORTEVIO.Colors;
using TORTEVIO.Generation.T;
using System.Reflection;
using TORTEVIO.Gen.T;

namespace TORTEVIO.Generation
{
    /// <summary>
    /// Holds every generation step as a static method and has no fields of its own. The state
    /// shared between steps is AllInfos.Instance, which CollectGenerationAllInfo writes and
    /// GenerateCode reads.
    /// </summary>
    public static class F
    {
        /// <summary>
        /// Returns the text of a region for a manager class: one private static delegate field per
        /// attributed method, an init method that binds those fields at run time, and a public
        /// static wrapper per method that forwards to its field. The result is a string to be
        /// pasted into another class, so the indent is fixed at 1.
        /// </summary>
        public static string GenerateVVMgrMethod(Type type)
        {
            // The flags ask for static and instance, public and non-public methods, and
            // FlattenHierarchy adds public and protected static methods declared on base types.
            var methodeInfos = TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.StaticMethodAutoGenerateAttribute>(type, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

            // With no attributed methods the caller gets an empty string instead of an empty
            // region.
            if (methodeInfos == null || methodeInfos.Count == 0)
            {
                return String.Empty;
            }

            // The method infos are wrapped once so that the field, init and wrapper passes below
            // all walk the same list in the same order.
            var infos = new List<MethodTextInfo>();

            foreach (var methodeInfo in methodeInfos)
            {
                infos.Add(new MethodTextInfo(methodeInfo.MethodInfo, methodeInfo.Comment));
            }


            var sb = new StringBuilder();
            const int INDENT = 1;

            // Everything is emitted in one region. The three passes below write the fields, then
            // the init method, then the wrappers.
            using (var scope = Scoup.New(sb, INDENT, 1).InitRegion("vv mgr static method").Init(null))
            {
                foreach (var info in infos)
                {
                    // For a method Foo whose DelegateType text is System.Action<int>, this emits
                    // "private static System.Action<int> s_Foo;". The fields start as null, and
                    // the wrappers depend on that.
                    scope.AddFormat("private static {0} s_{1};", info.DelegateType, info.MethodName);
                }

                using (var subScope = Scoup.New(scope.Deepest).Init("private static void VVMgrMethodsInit()"))
                {
                    // The generated init finds the type by its full name at run time and scans it
                    // again with the same attribute, so it binds to the methods found at run time
                    // rather than to MethodInfo objects held here. Type.GetType with a name that
                    // is not assembly-qualified searches only the calling assembly and the core
                    // library.
                    scope.AddFormat("var type = System.Type.GetType(\"{0}\");", type.FullName);
                    scope.Add("var methodes = TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.StaticMethodAutoGenerateAttribute>(type);", false);
                    foreach (var info in infos)
                    {
                        // Each field is bound by name with List.Find, which returns the first
                        // match, so attributed methods that share a name all bind to the first one
                        // found.
                        scope.AddFormat("s_{0} = ({1})System.Delegate.CreateDelegate(typeof({1}), methodes.Find(v => v.MethodInfo.Name == \"{0}\").MethodInfo);", info.MethodName, info.DelegateType);
                    }
                }

                foreach (var info in infos)
                {
                    // The attribute's comment, when present, is written as a line comment directly
                    // above its wrapper.
                    if (!String.IsNullOrEmpty(info.Comment))
                    {
                        scope.AddFormat("// {0}", info.Comment);
                    }
                    // The wrapper repeats the reflected method's return type, name and typed
                    // parameter list, so callers use it like the original method.
                    using (var subScope = Scoup.New(scope.Deepest).InitFormat("public static {0} {1}({2})", info.ReturnText, info.MethodName, info.ParametersTextWithType))
                    {
                        // Lazy binding: the first wrapper called while its field is null runs
                        // VVMgrMethodsInit. That call fills every field at once, so later calls to
                        // any wrapper skip it.
                        using (var mm = Scoup.New(scope.Deepest).InitFormat("if (s_{0} == null)", info.MethodName))
                        {
                            scope.Add("VVMgrMethodsInit();", false);
                        }

                        // Void methods get a bare call. Any other return type gets "return ", so
                        // with ReturnText "int" the body becomes "return s_Foo(a, b);".
                        var returnText = info.ReturnText == "void" ? String.Empty : "return ";

                        scope.AddFormat("{0}s_{1}({2});", returnText, info.MethodName, info.ParametersTextWithoutType);
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Pairs a link's name with the full generated source for that link. GenerateLinkClass
        /// returns one of these per link.
        /// </summary>
        public sealed class NameContent
        {
            public string Name;
            public string Content;
        }

        /// <summary>
        /// For each link, builds a namespace holding two classes. The first is a list class
        /// "&lt;LinkName&gt;s", which parses links from JSON. The second is the entry class, with
        /// one string property per Datas name and key-based accessors. Each result carries the link
        /// name and its text.
        /// </summary>
        public static List<NameContent> GenerateLinkClass(Links links, ClassConfigs classConfigures, string srcPath, int indent, bool isUseSpaceindent, int spaceLength)
        {
            var result = new List<NameContent>();
            // Each link gets its own StringBuilder and NameContent, so no text is shared between
            // links.
            for (int i = 0; i < links.List.Count; i++)
            {
                var link = links.List[i];
                var sb = new StringBuilder();

                using (var namespaceScope = Scoup.New(sb, indent, 2).InitFormat("namespace {0}", classConfigures.Namespace))
                {
                    // For LinkName "Reward" this emits "public sealed class Rewards :
                    // ILinkList<Reward>".
                    using (var classsScope = Scoup.New(namespaceScope.Deepest).InitFormat("public sealed class {0}s : ILinkList<{0}>", link.LinkName))
                    {
                        // The generated parser starts from a copy of Default made with the entry's
                        // copy constructor, then overwrites only the keys present in the JSON
                        // object. Keys missing from the object keep Default's values.
                        using (var scope = Scoup.New(namespaceScope.Deepest).InitFormat("public override {0} GetLinkByJOjbect(Newtonsoft.Json.Linq.JObject jobject)", link.LinkName))
                        {
                            namespaceScope.AddFormat("var newValue = new {0}(Default);", link.LinkName);
                            namespaceScope.Add(String.Empty, false);
                            using (var ss1 = Scoup.New(namespaceScope.Deepest).Init("foreach (var item in jobject)"))
                            {
                                namespaceScope.Add("var obj = item.Value;", false);
                                namespaceScope.Add(String.Empty, false);
                                // Id, LinkState and Category are read as strings and parsed with
                                // int.TryParse. "12" sets 12; a value that fails to parse, such as
                                // "abc", leaves the value copied from Default.
                                using (var ss = Scoup.New(namespaceScope.Deepest).Init("if (item.Key == \"Id\")"))
                                {
                                    namespaceScope.Add("int temp;", false);
                                    namespaceScope.Add("var isSuc = int.TryParse((string)obj, out temp);", false);
                                    using (var sucScope = Scoup.New(namespaceScope.Deepest).InitFormat("if (isSuc)"))
                                    {
                                        namespaceScope.Add("newValue.Id = temp;", false);
                                    }
                                }

                                using (var ss = Scoup.New(namespaceScope.Deepest).Init("else if (item.Key == \"LinkState\")"))
                                {
                                    namespaceScope.Add("int temp;", false);
                                    namespaceScope.Add("var isSuc = int.TryParse((string)obj, out temp);", false);
                                    using (var sucScope = Scoup.New(namespaceScope.Deepest).InitFormat("if (isSuc)"))
                                    {
                                        // The parsed integer is cast to TORTEVIO.Links.LinkState,
                                        // so any integer is accepted, even one that is not a named
                                        // member.
                                        namespaceScope.Add("newValue.LinkState = (TORTEVIO.Links.LinkState)temp;", false);
                                    }
                                }

                                using (var ss = Scoup.New(namespaceScope.Deepest).Init("if (item.Key == \"Category\")"))
                                {
                                    namespaceScope.Add("int temp;", false);
                                    namespaceScope.Add("var isSuc = int.TryParse((string)obj, out temp);", false);
                                    using (var sucScope = Scoup.New(namespaceScope.Deepest).InitFormat("if (isSuc)"))
                                    {
                                        namespaceScope.Add("newValue.Category = temp;", false);
                                    }
                                }

                                // One else-if branch is emitted per Datas name, and each assigns
                                // the JSON value as a string. With Datas ["Name", "Icon"], the
                                // keys "Name" and "Icon" are copied and unknown keys are skipped.
                                for (int j = 0; j < link.Datas.Length; j++)
                                {
                                    using (var ss = Scoup.New(namespaceScope.Deepest).InitFormat("else if (item.Key == \"{0}\")", link.Datas[j]))
                                    {
                                        namespaceScope.AddFormat("newValue.{0} = (string)obj;", link.Datas[j]);
                                    }
                                }
                            }

                            namespaceScope.Add(String.Empty, false);
                            namespaceScope.Add("return newValue;", false);
                        }

                        // The generated SetByTextImpl builds Default first. Every later
                        // GetLinkByJOjbect call copies from Default, so each array entry inherits
                        // Default's values for keys it lacks. Reversing these two steps would make
                        // entries copy a stale or null Default.
                        using (var scope = Scoup.New(namespaceScope.Deepest).Init("public override void SetByTextImpl(Newtonsoft.Json.Linq.JObject defaultJObject, Newtonsoft.Json.Linq.JArray valuesJArray)"))
                        {
                            namespaceScope.Add("Default = GetLinkByJOjbect(defaultJObject);", false);
                            namespaceScope.Add(String.Empty, false);
                            using (var ss1 = Scoup.New(namespaceScope.Deepest).Init("foreach (var item in valuesJArray)"))
                            {
                                // Each array element is read as a JObject, parsed against Default,
                                // and added to Links in array order.
                                namespaceScope.Add("var itemJObject = item as Newtonsoft.Json.Linq.JObject;", false);
                                namespaceScope.Add("var newItem = GetLinkByJOjbect(itemJObject);", false);
                                namespaceScope.Add(String.Empty, false);
                                namespaceScope.Add("Links.Add(newItem);", false);
                            }
                        }
                    }

                    // The entry class exposes each Datas name as a public string property with get
                    // and set.
                    using (var classsScope = Scoup.New(namespaceScope.Deepest).InitFormat("public sealed class {0} : ILink", link.LinkName))
                    {
                        for (int j = 0; j < link.Datas.Length; j++)
                        {
                            namespaceScope.AddFormat("public string {0} {{ get; set; }}", link.Datas[j]);
                        }

                        namespaceScope.Add(String.Empty, false);
                        // The copy constructor copies every Datas property only when rhs is not
                        // null. This lets GetLinkByJOjbect run while Default is still unset, as
                        // happens when SetByTextImpl builds Default itself.
                        using (var scope = Scoup.New(namespaceScope.Deepest).InitFormat("public {0}({0} rhs)", link.LinkName))
                        {
                            using (var ss1 = Scoup.New(namespaceScope.Deepest).Init("if (rhs != null)"))
                            {
                                for (int j = 0; j < link.Datas.Length; j++)
                                {
                                    namespaceScope.AddFormat("{0} = rhs.{0};", link.Datas[j]);
                                }
                            }
                        }

                        using (var scope = Scoup.New(namespaceScope.Deepest).Init("public override bool HasKey(string key)"))
                        {
                            // The first branch is a plain if and later ones are else-if: j = 0
                            // emits "if (key == "Name")" and j = 1 emits "else if (key ==
                            // "Icon")".
                            for (int j = 0; j < link.Datas.Length; j++)
                            {
                                var elseText = j == 0 ? String.Empty : "else ";
                                using (var ss1 = Scoup.New(namespaceScope.Deepest).InitFormat("{0}if (key == \"{1}\")", elseText, link.Datas[j]))
                                {
                                    namespaceScope.Add("return true;", false);
                                }
                            }

                            // HasKey answers true only for Datas names, so Id, LinkState and
                            // Category report false. With no Datas the body is just "return
                            // false;".
                            namespaceScope.Add(String.Empty, false);
                            namespaceScope.Add("return false;", false);
                        }

                        using (var scope = Scoup.New(namespaceScope.Deepest).Init("public override string GetString(string key)"))
                        {
                            for (int j = 0; j < link.Datas.Length; j++)
                            {
                                var elseText = j == 0 ? String.Empty : "else ";
                                using (var ss1 = Scoup.New(namespaceScope.Deepest).InitFormat("{0}if (key == \"{1}\")", elseText, link.Datas[j]))
                                {
                                    namespaceScope.AddFormat("return {0};", link.Datas[j]);
                                }
                            }

                            namespaceScope.Add(String.Empty, false);
                            // The generated GetString returns an empty string for any key that is
                            // not a Datas name.
                            namespaceScope.Add("return \"\";", false);
                        }

                        // The generated SetString assigns only when the key matches a Datas name
                        // and does nothing for other keys.
                        using (var scope = Scoup.New(namespaceScope.Deepest).Init("public override void SetString(string key, string rhs)"))
                        {
                            for (int j = 0; j < link.Datas.Length; j++)
                            {
                                var elseText = j == 0 ? String.Empty : "else ";
                                using (var ss1 = Scoup.New(namespaceScope.Deepest).InitFormat("{0}if (key == \"{1}\")", elseText, link.Datas[j]))
                                {
                                    namespaceScope.AddFormat("{0} = rhs;", link.Datas[j]);
                                }
                            }
                        }
                    }
                }

                // Name is the bare LinkName, such as "Reward", even though Content holds both the
                // Reward and Rewards classes.
                var nameContent = new NameContent()
                {
                    Name = link.LinkName,
                    Content = sb.ToString()
                };

                result.Add(nameContent);
            }

            return result;
        }

        public static string GenerateLinkDiskData(Links links, ClassConfigs classConfigures, string srcPath, int indent, bool isUseSpaceindent, int spaceLength)
        {
            var sb = new StringBuilder();

            return sb.ToString();
        }

        /// <summary>
        /// Builds one Razor TagHelper class per tag in a single namespace. Process first offers the
        /// tag to DyanamicCode.Call and, when that call returns false, falls back to the tag's
        /// class in the Dym namespace.
        /// </summary>
        public static string GenerateStaticTagHelpers(TagHelpers tags, ClassConfigs classConfigures, string srcPath, int indent, bool isUseSpaceindent, int spaceLength)
        {
            var sb = new StringBuilder();

            using (var scope = Scoup.New(sb, indent, 2).InitFormat("namespace {0}", classConfigures.Namespace))
            {
                for (int i = 0; i < tags.List.Count; i++)
                {
                    // isLast only controls the blank line written after each class, so no blank
                    // line follows the last one.
                    var isLast = (i == tags.List.Count - 1) ? true : false;
                    var tag = tags.List[i].Tag;
                    var canGetChildContent = tags.List[i].CanGetChildContent;
                    using (var namespaceScope = Scoup.New(scope.Deepest).InitFormat("public class {0} : Microsoft.AspNetCore.Razor.TagHelpers.TagHelper", tag))
                    {
                        // Only tags that take child content get a ProcessAsync override. It awaits
                        // GetChildContentAsync, stores the result in output.Content, and then runs
                        // the same Process method, so both paths share one body.
                        if (canGetChildContent)
                        {
                            using (var reScope = Scoup.New(scope.Deepest).Init("public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)"))
                            {
                                scope.Add("output.Content = await output.GetChildContentAsync();", false);
                                scope.Add("Process(context, output);", false);
                            }
                        }

                        using (var reScope = Scoup.New(scope.Deepest).Init("public override void Process(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)"))
                        {
                            // For tag "Card" the fallback creates "new Dym.Card()" and calls it
                            // with the same context and output.
                            using (var dyanamicCodeCall = Scoup.New(scope.Deepest).InitFormat("if (!DyanamicCode.Call(\"{0}\", context, output))", tag))
                            {
                                scope.AddFormat("var instance = new Dym.{0}();", tag);
                                scope.Add("instance.Call(context, output);", false);
                            }
                        }
                    }

                    if (!isLast)
                    {
                        scope.Add(String.Empty, false);
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the Dym counterparts of the static tag helpers, one sealed class per tag whose
        /// body is only a placeholder. It returns the StringBuilder rather than a string, so the
        /// caller can Replace each placeholder with that tag's code.
        /// </summary>
        public static StringBuilder GenerateDyamicTagHelpers(TagHelpers tags, ClassConfigs classConfigures, string srcPath, int indent, bool isUseSpaceindent, int spaceLength)
        {
            var sb = new StringBuilder();

            // The ".Dym" suffix matches the "Dym." prefix that GenerateStaticTagHelpers uses when
            // both outputs share the same Namespace.
            using (var scope = Scoup.New(sb, indent, 2).InitFormat("namespace {0}.Dym", classConfigures.Namespace))
            {
                for (int i = 0; i < tags.List.Count; i++)
                {
                    var isLast = (i == tags.List.Count - 1) ? true : false;
                    var tag = tags.List[i].Tag;
                    using (var namespaceScope = Scoup.New(scope.Deepest).InitFormat("public sealed class {0} : ITagHelper<{0}.In, {0}.Out>", tag))
                    {
                        // The doubled braces in the format become literal braces, so tag "Card"
                        // produces the line "{CardInsert}".
                        scope.AddFormat("{{{0}Insert}}", tag);
                    }

                    if (!isLast)
                    {
                        scope.Add(String.Empty, false);
                    }
                }
            }

            return sb;
        }

        /// <summary>
        /// Produces starter source for one dynamic tag: an In enum with Opt, an Out enum with
        /// Class, an explanation setter, a RegisteInData switch with one sample case, and an empty
        /// CallImpl. The namespace is fixed as TORTEVIO.TagHelpers.Dym and does not read any
        /// config.
        /// </summary>
        public static string DefaultDyamicTagHelper(string tag, string srcPath, int indent, bool isUseSpaceindent, int spaceLength)
        {
            var sb = new StringBuilder();

            using (var scope = Scoup.New(sb, indent, 1).Init("namespace TORTEVIO.TagHelpers.Dym"))
            {
                using (var classScope = Scoup.New(scope.Deepest).InitFormat("public sealed class {0} : ITagHelper<{0}.In, {0}.Out>", tag))
                {
                    using (var enumIn = Scoup.New(scope.Deepest).Init("public enum In"))
                    {
                        scope.Add("Opt,", false);
                    }

                    scope.Add(String.Empty, false);
                    using (var enumOut = Scoup.New(scope.Deepest).Init("public enum Out"))
                    {
                        scope.Add("Class,", false);
                    }

                    scope.Add(String.Empty, false);
                    using (var registeData = Scoup.New(scope.Deepest).Init("protected override void RegisteData(ref string explain)"))
                    {
                        scope.Add("explain = \"여기에 설명을 적는다.\";", false);
                    }

                    scope.Add(String.Empty, false);
                    using (var registeInData = Scoup.New(scope.Deepest).Init("protected override void RegisteInData(int index, InData<In> inData)"))
                    {
                        using (var insSwitch = Scoup.New(scope.Deepest).Init("switch (inData.Enum)"))
                        {
                            // The case section is opened with InitIsAddBrace(false) and its
                            // statements end in "break;", which is the form a switch section
                            // needs.
                            using (var opt = Scoup.New(scope.Deepest).InitIsAddBrace(false).Init("case In.Opt:"))
                            {
                                scope.Add("inData.IsRequire = false;", false);
                                scope.Add("inData.Default = \"\";", false);
                                scope.Add("inData.AttrKind = AttrKind.SingleText;", false);
                                // The generated Comment array is left empty: "new string[]", "{",
                                // "};".
                                scope.Add("inData.Comment = new string[]", false);
                                scope.Add("{", false);
                                scope.Add("};", false);
                                scope.Add("break;", false);
                            }
                        }
                    }

                    scope.Add(String.Empty, false);
                    using (var callImpl = Scoup.New(scope.Deepest).Init("protected override void CallImpl(Tag<In, Out> tag, Html.T.TagHelper html)"))
                    {
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// For each key in eventsRoot, creates a new EventConfigs and adds it to eventBuffer under
        /// presentName, with the key as the class name.
        /// </summary>
        public static void CollectEvent(string presentName, JObject eventsRoot, EventConfigs presentEventConfigure, string srcPath, EventGenerateBuffer eventBuffer)
        {
            foreach (var eventItem in eventsRoot)
            {
                var className = eventItem.Key;
                var eventItemJToken = eventItem.Value;

                var eventConfigure = new EventConfigs();
                // The config is built in two steps: first from presentEventConfigure, then from
                // the event's own JSON, so the per-event JSON is applied last. Each event gets a
                // new object, so no two events share settings.
                TORTEVIO.Reflection.F.AssignMemberValues(eventConfigure, presentEventConfigure);
                TORTEVIO.Reflection.F.AssignMemberValuesByJsonObject(eventConfigure, eventItemJToken);
                eventBuffer.Add(presentName, className, eventConfigure, srcPath);
            }
        }

        /// <summary>
        /// The source's parent folder name picks the target folder from pathConfigs: Share gives
        /// ShareDirectory, UnityShare gives UnityShareDirectory, and a category folder (L3, Clicker,
        /// MiniGameWorld) the folder of that name beside UnityMainAssetsDirectory. Any other
        /// folder name throws CodeGeneratorException, and so does an extension other than exactly
        /// ".json"; the test is case-sensitive.
        /// </summary>
        public static GenerateFilePaths MakeGenerateFilePaths(string srcPath, string projectName, PathConfigs pathConfigs)
        {
            string extension = Path.GetExtension(srcPath);
            if (extension != ".json")
            {
                // Every CodeGeneratorException thrown in this class sets File to the source path,
                // so the reported error names the schema file being processed.
                throw new CodeGeneratorException(string.Format("{0}의 확장자가 .json이 아니다", ColorsExtension.Red("Error").Bold()))
                {
                    File = srcPath,
                };
            }

            // '\'를 '/'으로 바꾸는 이유는
            // 폴더 최상선의 '/' 가 안잡혀서 그런 것인지 모르지만 'UnityProjects\Share.json'
            // 이런게 인식이 'UnityProjects/Share.json'으로 출력이 되었기 하여튼 아래와 같이 만든다
            string dirName = Path.GetDirectoryName(srcPath).Replace("/", "\\");
            // For "C:/Data/L3/Items.json" the directory becomes "C:\Data\L3", the last backslash
            // sits before "L3", and dirName becomes "L3". With no separator at all, LastIndexOf
            // returns -1 and Substring(0) keeps the whole string.
            int index = dirName.LastIndexOf('\\');
            dirName = dirName.Substring(index + 1);

            // For "C:/Data/L3/Items.json" fileName is "Items".
            var fileName = Path.GetFileNameWithoutExtension(srcPath);
            string relatviePath = string.Empty;
            if (dirName == "Share")
            {
                relatviePath = pathConfigs.ShareDirectory;
            }
            else if (dirName == "UnityShare")
            {
                relatviePath = pathConfigs.UnityShareDirectory;
            }
            else if (dirName == "L3" || dirName == "Clicker" || dirName == "MiniGameWorld")
            {
                // The trim matters because Path.GetDirectoryName of "Game/Assets/Main/" returns
                // "Game/Assets/Main" itself. After trimming, it returns the parent "Game/Assets",
                // which is then joined with "L3" to make a folder beside Main.
                relatviePath = Path.Combine(Path.GetDirectoryName(pathConfigs.UnityMainAssetsDirectory.TrimEnd('/', '\\')), dirName);
            }
            else
            {
                throw new CodeGeneratorException(string.Format("{0} {1}는 잘못된 폴더 종류입니다.", ColorsExtension.Red("Error").Bold(), dirName))
                {
                    File = srcPath,
                };
            }

            // GenerateFilePaths turns the folder, project name and file name into the output paths
            // that GenerateCode writes to.
            var generateFilePaths = new GenerateFilePaths(relatviePath, projectName, fileName);
            return generateFilePaths;
        }

        /// <summary>
        /// Reads Configs[configureType.Name], for example Configs["ClassConfigs"], and throws when
        /// that child is missing or is not a JSON object. ConfigureChecker.Check then runs on the
        /// whole Configs object with OnlyValid before any values are copied into configure.
        /// </summary>
        static void AssignConfigure(JToken configures, Type configureType, object configure, string srcPath)
        {
            var configureOjbect = configures[configureType.Name] as JObject;
            if (configureOjbect == null)
            {
                throw new CodeGeneratorException(string.Format("{0} Configures의 자식으로 {1}가 없다.", ColorsExtension.Red("Error").Bold(), ColorsExtension.Yellow(configureType.Name)))
                {
                    File = srcPath,
                };
            }

            ConfigureChecker.Check(configureType, configures as JObject, srcPath, ConfigureChecker.CheckKind.OnlyValid);

            TORTEVIO.Reflection.F.AssignMemberValuesByJsonObject(configure, configureOjbect);
        }

        /// <summary>
        /// Builds a starter link JSON text. With datas {"Name", "Icon", "ClassConfigs"}, Default
        /// gets "Name": "" and "Icon": "", then Id, LinkState, Priority and Category set to 0,
        /// followed by an empty Links array.
        /// </summary>
        static string MakeDefaultLinkData(string name, JObject datas)
        {
            var sb = new StringBuilder();
            sb.Append("{\r\n");
            sb.Append("  \"Default\": {\r\n");
            // Configs는 제외

            foreach (var item in datas)
            {
                // The ClassConfigs key holds settings, not data, so it is not written as a field.
                if (item.Key == "ClassConfigs")
                {
                    continue;
                }

                sb.AppendFormat("    \"{0}\": \"\",\r\n", item.Key);
            }

            // The fixed fields come after the data keys, and Category is last with no trailing
            // comma. This lets every data line above end with a comma whatever the number of keys.
            // Lines end in \r\n.
            sb.Append("    \"Id\": 0,\r\n");
            sb.Append("    \"LinkState\": 0,\r\n");
            sb.Append("    \"Priority\": 0,\r\n");
            sb.Append("    \"Category\": 0\r\n");
            sb.Append("  },\r\n");
            sb.Append("  \"Links\": [\r\n");
            sb.Append("  ]\r\n");
            sb.Append("}");
            var result = sb.ToString();
            return result;
        }

        /// <summary>
        /// With spaces, indent 2 and spaceLength 4 append 8 spaces. Without spaces, indent 2
        /// appends two tab characters.
        /// </summary>
        static void AddIndent(ref StringBuilder sb, int indent, bool isUseSpaceindent, int spaceLength)
        {
            if (isUseSpaceindent)
            {
                sb.Append(' ', indent * spaceLength);
            }
            else
            {
                sb.Append('\t', indent);
            }
        }

        /// <summary>
        /// Returns the accessor methods for one member, for the extra-types file: getters for
        /// serialized, array and list members, an optional setter with bounds checks and an update
        /// event, and flag helpers. When Define is set, the whole text is wrapped in #if / #endif.
        /// Update registrations are added to eventBuffer.
        /// </summary>
        static string GenerateMemberValuesAtExtraType(int index
            , string presentName, MemberInfo memberInfo, int indent, bool isUseSpaceindent, int spaceLength,
            EventGenerateBuffer eventBuffer)
        {
            var sb = new StringBuilder();

            // #if 나 * 같이 다양한 설정을 한다
            var memberValueConfigures = memberInfo.MemberValueConfigs;
            // The #if written here and the #endif at the end enclose every method emitted for this
            // member, so all of them compile or drop out together.
            if (!String.IsNullOrEmpty(memberValueConfigures.Define))
            {
                sb.Append(string.Format("#if {0}\r\n", memberValueConfigures.Define));
            }

            var typeName = memberInfo.GetCodeGenerateType(memberInfo.TypePrefixName);

            // Get
            if (memberValueConfigures.IsSerializeField || !String.IsNullOrEmpty(memberInfo.ArrayBegin) || memberInfo.IsList)
            {
                if (!String.IsNullOrEmpty(memberInfo.ArrayBegin))
                {
                    // The index parameter is "int index" by default. When ArrayLengthType is set,
                    // it becomes a parameter of that kind's type named kind, and (int)kind is used
                    // for indexing, so callers index with an enum value.
                    var argText = "int index";
                    var argNameText = "index";
                    if (memberInfo.ArrayLengthType != null)
                    {
                        argText = string.Format("{0} kind", memberInfo.ArrayLengthType.GetTypeName(memberInfo.TypePrefixName));
                        argNameText = "(int)kind";
                    }

                    // Begin and End properties return ArrayBegin and ArrayEnd as written in the
                    // schema, so callers can loop over the valid range.
                    using (var beginScope = Scoup.New(sb, indent, 1).InitFormat("public int Begin{0}"
                        , memberInfo.MemberdNameWithoutArrayOrListSuffix))
                    {
                        using (var r = Scoup.New(beginScope.Deepest).InitFormat("get"))
                        {
                            beginScope.AddFormat("return {0};", memberInfo.ArrayBegin);
                        }
                    }

                    using (var endScope = Scoup.New(sb, indent, 1).InitFormat("public int End{0}"
                        , memberInfo.MemberdNameWithoutArrayOrListSuffix))
                    {
                        using (var r = Scoup.New(endScope.Deepest).InitFormat("get"))
                        {
                            endScope.AddFormat("return {0};", memberInfo.ArrayEnd);
                        }
                    }

                    using (var arrayScope = Scoup.New(sb, indent, 1).InitFormat("public {0} Get{1}({2})"
                        , typeName, memberInfo.MemberdNameWithoutArrayOrListSuffix, argText))
                    {
                        // Out-of-range reads return default(T) instead of throwing. With
                        // ArrayBegin "1" and end "5", indexes 1 to 4 are read, while 0 and 5
                        // return the default.
                        using (var dd = Scoup.New(arrayScope.Deepest).InitFormat("if ({0} < {1} || {0} >= {2})"
                            , argNameText, memberInfo.ArrayBegin, memberInfo.GetArrayEnd(memberInfo.TypePrefixName)))
                        {
                            arrayScope.AddFormat("return default({0});", typeName);
                        }
                        arrayScope.AddFormat("return {0}[{1}];", memberInfo.FieldName, argNameText);
                    }
                }
                else if (memberInfo.IsList)
                {
                    var argText = "int index";
                    var argNameText = "index";

                    // Lists get a Count property, an Add method and a Get method. Get returns
                    // default(T) outside 0 to Count - 1.
                    using (var countScope = Scoup.New(sb, indent, 1).InitFormat("public int Count{0}"
                        , memberInfo.MemberdNameWithoutArrayOrListSuffix))
                    {
                        using (var r = Scoup.New(countScope.Deepest).InitFormat("get"))
                        {
                            countScope.AddFormat("return {0}.Count;", memberInfo.Name);
                        }
                    }

                    using (var listScope = Scoup.New(sb, indent, 1).InitFormat("public void Add{1}({2} rhs)"
                        , typeName, memberInfo.MemberdNameWithoutArrayOrListSuffix, typeName))
                    {
                        // The generated Add appends with no check, so duplicates and null entries
                        // are kept.
                        listScope.AddFormat("{0}.Add(rhs);", memberInfo.Name);
                    }

                    using (var listScopt = Scoup.New(sb, indent, 1).InitFormat("public {0} Get{1}({2})"
                        , typeName, memberInfo.MemberdNameWithoutArrayOrListSuffix, argText))
                    {
                        using (var dd = Scoup.New(listScopt.Deepest).InitFormat("if ({0} < {1} || {0} >= {2}.Count)"
                            , argNameText, 0, memberInfo.Name))
                        {
                            listScopt.AddFormat("return default({0});", typeName);
                        }
                        listScopt.AddFormat("return {0}[{1}];", memberInfo.FieldName, argNameText);
                    }
                }
                else
                {
                    // A plain serialized member gets a read-only property with the member's name
                    // that returns the private field, because GenerateMemberValuesAtType declares
                    // that field private.
                    using (var getScope = Scoup.New(sb, indent, 1).InitFormat("public {0} {1}"
                        , typeName, memberInfo.Name))
                    {
                        using (var r = Scoup.New(getScope.Deepest).Init("get"))
                        {
                            getScope.AddFormat("return {0};", memberInfo.FieldName);
                        }
                    }
                }
            }

            // The setter's signature depends on the member's shape: arrays and lists take an index
            // or kind plus rhs, and single values take only rhs.
            if (memberValueConfigures.IsSet)
            {
                var n = string.Empty;
                if (!String.IsNullOrEmpty(memberInfo.ArrayBegin))
                {
                    var argText = "int index";
                    if (memberInfo.ArrayLengthType != null)
                    {
                        argText = string.Format("{0} kind", memberInfo.ArrayLengthType.GetTypeName(memberInfo.TypePrefixName));
                    }
                    n = string.Format("public void Set{0}({1}, {2} rhs)", memberInfo.MemberdNameWithoutArrayOrListSuffix, argText, typeName);
                }
                else if (memberInfo.IsList)
                {
                    var argText = "int index";
                    n = string.Format("public void Set{0}({1}, {2} rhs)", memberInfo.MemberdNameWithoutArrayOrListSuffix, argText, typeName);
                }
                else
                {
                    n = string.Format("public void Set{0}({1} rhs)", memberInfo.Name, typeName);
                }

                // The index expression used in the setter body follows ArrayLengthType, so it
                // matches the parameter named in the signature.
                var argNameText = "index";
                if (memberInfo.ArrayLengthType != null)
                {
                    argNameText = "(int)kind";
                }

                using (var setScope = Scoup.New(sb, indent, 1).InitFormat(n))
                {
                    // Out-of-range writes return without assigning. With ArrayBegin "1" and end
                    // "5", Set(0, x) and Set(5, x) do nothing.
                    if (!String.IsNullOrEmpty(memberInfo.ArrayBegin))
                    {
                        using (var dd = Scoup.New(setScope.Deepest).InitFormat("if ({0} < {1} || {0} >= {2})"
                            , argNameText, memberInfo.ArrayBegin, memberInfo.GetArrayEnd(memberInfo.TypePrefixName)))
                        {
                            setScope.AddFormat("return;");
                        }
                    }
                    else if (memberInfo.IsList)
                    {
                        using (var dd = Scoup.New(setScope.Deepest).InitFormat("if ({0} < {1} || {0} >= {2}.Count)"
                            , argNameText, 0, memberInfo.Name))
                        {
                            setScope.AddFormat("return;");
                        }
                    }

                    // With SetEvent, the generated code, inside VV_UNITY only, raises an update
                    // event when rhs differs from the current value. The event data and method
                    // names are built from presentName and the class's base class name through
                    // EventGenerateBuffer.
                    if (memberValueConfigures.IsSetEvent)
                    {
                        if (!String.IsNullOrEmpty(memberInfo.ArrayBegin))
                        {
                            setScope.AddFormat("여기에 적당한 것을 구현 해야 함");
                        }

                        using (var ss = Scoup.New(setScope.Deepest).InitDefine(false, "VV_UNITY").InitFormat("if ({0} != rhs)", memberInfo.FieldName))
                        {
                            setScope.AddFormat("var updateData = new Event.T.{0}.{1}.UpdateData();", presentName, EventGenerateBuffer.UpdateEventNameWithoutPresent(memberInfo.ClassConfigs.BaseClassName));

                            // The event is raised before the assignment that follows the block, so
                            // a handler reading the member still sees the old value. updateData
                            // carries both the old and the new value.
                            setScope.AddFormat("updateData.Old{0} = {1};", memberInfo.Name, memberInfo.FieldName);
                            setScope.AddFormat("updateData.New{0} = rhs;", memberInfo.Name);

                            setScope.AddFormat("Event.F.{0}.{1}(Event.K.{2}.{3}, updateData);"
                            , presentName, EventGenerateBuffer.UpdateEventNameWithoutPresent(memberInfo.ClassConfigs.BaseClassName), EventGenerateBuffer.UpdateEventName(presentName, memberInfo.ClassConfigs.BaseClassName)
                            , memberInfo.Name);
                        }

                        // The member's name, type prefix and configs are recorded in eventBuffer
                        // under presentName and the base class name, whether or not any code reads
                        // the buffer.
                        eventBuffer.AddUpdate(presentName, memberInfo.ClassConfigs.BaseClassName, memberInfo.Name, memberInfo.TypePrefixName, memberValueConfigures);
                    }

                    if (memberInfo.ClassConfigs.IsResourceData)
                    {
                        // An index suffix is added for arrays (ArrayEnd set) and lists. For a
                        // kind-indexed array this gives "m_Slot[(int)kind] = rhs;", and for a
                        // single value "m_Hp = rhs;".
                        setScope.AddFormat("{0}{1} = rhs;", memberInfo.FieldName, (!String.IsNullOrEmpty(memberInfo.ArrayEnd) || memberInfo.IsList) ? String.Format("[{0}]", argNameText) : String.Empty);
                    }
                    else
                    {
                        setScope.AddFormat("{0}{1} = rhs;", memberInfo.FieldName, (!String.IsNullOrEmpty(memberInfo.ArrayEnd) || memberInfo.IsList) ? String.Format("[{0}]", argNameText) : String.Empty);
                    }

                    // For flag members, every set also rebuilds the Display text in DEBUG builds,
                    // so the readable string keeps up with the stored value.
                    if (memberValueConfigures.IsFlag)
                    {
                        setScope.Add("#if DEBUG", false);
                        setScope.AddFormat("{0}Display = Text.Act.MakeFlagDisplay({0}, typeof({1}));", memberInfo.Name, typeName);
                        setScope.Add("#endif", false);
                    }
                }
            }

            // The Add and Remove helpers call the member's Set method, so a flag member needs
            // IsSet as well for the generated code to compile.
            if (memberValueConfigures.IsFlag)
            {
                using (var getFlag = Scoup.New(sb, indent, 1).InitFormat("public bool Has{0}Flag({1} flag)"
                    , memberInfo.Name, typeName))
                {
                    // The flag enum value is cast to int before it is passed with the stored value
                    // to Math.F.
                    getFlag.AddFormat("var isTrue = Math.F.IsFlagTrue({0}, (int)flag);", memberInfo.Name);
                    getFlag.Add("return isTrue;", false);
                }

                using (var addFlag = Scoup.New(sb, indent, 1).InitFormat("public void Add{0}Flag({1} flag)"
                    , memberInfo.Name, typeName))
                {
                    addFlag.AddFormat("Set{0}(Math.F.AddFlag({0}, (int)flag));", memberInfo.Name);
                }

                using (var removeFlag = Scoup.New(sb, indent, 1).InitFormat("public void Remove{0}Flag({1} flag)"
                    , memberInfo.Name, typeName))
                {
                    removeFlag.AddFormat("Set{0}(Math.F.RemoveFlag({0}, (int)flag));", memberInfo.Name);
                }
            }

            // The #endif repeats the define in a trailing comment, matching the #if written at the
            // start.
            if (!String.IsNullOrEmpty(memberValueConfigures.Define))
            {
                sb.Append(string.Format("#endif // {0}\r\n", memberValueConfigures.Define));
            }

            var result = sb.ToString();
            return result;
        }

        /// <summary>
        /// Returns the declaration of one member for the types file: optional #if, comment,
        /// Supports summary, attributes, then the field or property line. Flag members also get a
        /// Display property, and a blank line follows every member except the last.
        /// </summary>
        static string GenerateMemberValuesAtType(int index, bool isLast
            , MemberInfo memberInfo, int indent, bool isUseSpaceindent, int spaceLength,
            EventGenerateBuffer eventBuffer)
        {
            var sb = new StringBuilder();
            var typeName = memberInfo.GetCodeGenerateType(memberInfo.TypePrefixName);
            var memberValueConfigures = memberInfo.MemberValueConfigs;
            var classConfigure = memberInfo.ClassConfigs;

            // #if 나 * 같이 다양한 설정을 한다
            if (!String.IsNullOrEmpty(memberValueConfigures.Define))
            {
                sb.Append(string.Format("#if {0}\r\n", memberValueConfigures.Define));
            }

            if (!String.IsNullOrEmpty(memberValueConfigures.Comment))
            {
                AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
                sb.Append(string.Format("// {0}\r\n", memberValueConfigures.Comment));
            }

            // The Supports line is always written, even when it lists nothing.
            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
            var supportBuffer = new StringBuilder();
            supportBuffer.Append("// Supports = [");
            // Access is listed only when the class supports access. Clone and DeepCopy need both
            // the class and the member flag. SetEvent, EncryptionEvent and SqlSearch are listed
            // only when the class supports events.
            if (memberInfo.ClassConfigs.SupportAccess)
            {
                supportBuffer.Append(memberValueConfigures.IsAccess ? "Access, " : string.Empty);
            }
            supportBuffer.Append(memberValueConfigures.IsSet ? "Set, " : string.Empty);
            supportBuffer.Append(memberValueConfigures.IsList ? "List, " : string.Empty);
            supportBuffer.Append(memberValueConfigures.IsEncryptionType ? "Encryption, " : string.Empty);
            supportBuffer.Append((classConfigure.SupportClone && memberValueConfigures.IsClone) ? "Clone, " : string.Empty);
            supportBuffer.Append((classConfigure.SupportDeepCopy && memberValueConfigures.IsDeepCopy) ? "DeepCopy, " : string.Empty);
            if (classConfigure.SupportEvent)
            {
                supportBuffer.Append(memberValueConfigures.IsSetEvent ? "SetEvent, " : string.Empty);
                supportBuffer.Append(memberValueConfigures.IsEncryptionEventType ? "EncryptionEvent, " : string.Empty);
            }

            if (classConfigure.SupportEvent)
            {
                supportBuffer.Append(memberValueConfigures.IsStorageSearch ? "SqlSearch, " : string.Empty);
            }

            if (!String.IsNullOrEmpty(memberInfo.ArrayBegin))
            {
                // The array length shown is the ArrayEnd text from the schema, not a computed
                // count.
                supportBuffer.AppendFormat("Array Length = {0}, ", memberInfo.ArrayEnd);
            }

            // Trimming spaces and then commas removes the trailing ", ": "// Supports = [Set,
            // List, " becomes "// Supports = [Set, List]", and a member with nothing to list gets
            // "// Supports = []".
            sb.Append(string.Format("{0}]\r\n", supportBuffer.ToString().TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' })));

            if (memberValueConfigures.IsUseMemberValueAttr)
            {
                AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
                // bool.ToString gives "True" or "False". ToLower turns it into the C# literal true
                // or false.
                sb.AppendFormat("[VVAttr.MemberValue({0}, \"{1}\", \"{2}\")]\r\n", memberValueConfigures.AttrCanEditAtUnityEditor.ToString().ToLower(), memberValueConfigures.AttrName, memberValueConfigures.AttrComment);
            }

            if (!String.IsNullOrEmpty(memberValueConfigures.HtmlTitle) || !String.IsNullOrEmpty(memberValueConfigures.HtmlComment))
            {
                AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
                // Null title or comment values are replaced on the config object itself, so
                // anything that reads this member's config later sees empty strings.
                memberValueConfigures.HtmlTitle = memberValueConfigures.HtmlTitle == null ? String.Empty : memberValueConfigures.HtmlTitle;
                memberValueConfigures.HtmlComment = memberValueConfigures.HtmlComment == null ? String.Empty : memberValueConfigures.HtmlComment;
                var tagText = String.Format("TORTEVIO.VVAttribute.T.HtmlText(\"{0}\", \"{1}\")]\r\n", memberValueConfigures.HtmlTitle, memberValueConfigures.HtmlComment);
                // The opening "[" is added after RemoveDuplicateAtStart, so the text handed to it
                // begins with the TORTEVIO path that it compares against the class namespace.
                var tagText1 = TORTEVIO.Text.Act.RemoveDuplicateAtStart(tagText, classConfigure.Namespace);
                sb.Append("[" + tagText1);
            }

            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);

            // The SerializeField attribute goes on the same line as the declaration.
            if (memberValueConfigures.IsSerializeField)
            {
                sb.Append("[UnityEngine.SerializeField]");
                sb.Append(" ");
            }

            // Serialized fields and flag types are private. Their access goes through the methods
            // from GenerateMemberValuesAtExtraType. All other members are public.
            if (memberValueConfigures.IsSerializeField || memberValueConfigures.IsFlagType())
            {
                sb.Append("private");
            }
            else
            {
                sb.Append("public");
            }
            sb.Append(" ");

            // Flags are always stored as System.UInt32, while their helper methods take the flag's
            // own type.
            var publicTypeName = memberValueConfigures.IsFlag ? "System.UInt32" : typeName;
            // A member that is a list is declared as List<T> and never also gets the [] array
            // suffix.
            if (memberInfo.IsList)
            {
                sb.AppendFormat("System.Collections.Generic.List<{0}>", publicTypeName);
            }
            else
            {
                sb.Append(publicTypeName);

                if (!String.IsNullOrEmpty(memberInfo.ArrayBegin))
                {
                    sb.Append("[]");
                }
            }

            sb.Append(" ");

            // The declaration form is chosen by priority: serialized field, then resource-data
            // auto property, then struct field, then a property with a private setter. For an int
            // member Hp in a normal class this gives "public int Hp { get; private set; }".
            if (memberValueConfigures.IsSerializeField)
            {
                sb.Append(memberInfo.FieldName + ";");
            }
            else if (classConfigure.IsResourceData)
            {
                sb.AppendFormat("{0} {{ get; set; }}", memberInfo.Name);
            }
            else if (classConfigure.IsSturct)
            {
                sb.AppendFormat("{0};", memberInfo.Name);
            }
            else
            {
                sb.Append(memberInfo.Name + " { get; private set; }");
            }
            sb.Append("\r\n");

            // #endif를 만든다
            if (!String.IsNullOrEmpty(memberValueConfigures.Define))
            {
                sb.Append(string.Format("#endif // {0}\r\n", memberValueConfigures.Define));
            }

            // The Display property is written after the #endif, so it is declared even when the
            // member's Define is not set.
            if (memberValueConfigures.IsFlag)
            {
                AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
                sb.Append(string.Format("public System.String {0}Display ", memberInfo.Name));
                sb.Append("{ get; private set; }\r\n");
            }

            // The extra blank line separates members, and isLast leaves it off after the final
            // member.
            if (!isLast)
            {
                sb.Append("\r\n");
            }
            var result = sb.ToString();
            return result;
        }

        /// <summary>
        /// Emits a public Set method taking an Access kind and a value. memberValueName holds the
        /// whole block of pre-built case lines, inserted as is inside the switch. When that block
        /// is empty the method body is empty, so every kind is ignored.
        /// </summary>
        static void GenerateAccessSet(Scoup scope, string type, string functionName, string memberValueName, int indent, bool isUseSpaceindent, int spaceLength)
        {
            using (var setBoolIs = Scoup.New(scope.Deepest).InitFormat("public void {0}(Access accessKind, {1} rhs)", functionName, type))
            {
                if (!String.IsNullOrEmpty(memberValueName))
                {
                    using (var setBoolSwitch = Scoup.New(scope.Deepest).Init("switch (accessKind)"))
                    {
                        scope.AddFormat("{0}", memberValueName);
                    }
                }
            }
        }

        /// <summary>
        /// Same as GenerateAccessSet, for getters. Each case returns from inside the switch, and
        /// returnText is the value used for any kind with no case. GetInt with no int members
        /// compiles to just "return 0;".
        /// </summary>
        static void GenerateAccessGet(Scoup scope, string type, string functionName, string memberValueName, string returnText, int indent, bool isUseSpaceindent, int spaceLength)
        {
            using (var setBoolIs = Scoup.New(scope.Deepest).InitFormat("public {0} {1}(Access accessKind)", type, functionName))
            {
                if (!String.IsNullOrEmpty(memberValueName))
                {
                    using (var getBoolSwitch = Scoup.New(scope.Deepest).Init("switch (accessKind)"))
                    {
                        scope.AddFormat("{0}", memberValueName);
                    }
                }
                scope.AddFormat("return {0};", returnText);
            }
        }

        /// <summary>
        /// For name Hp and cast "int", this appends "case Access.Hp:" at indent and "return
        /// (int)Hp;" one level deeper. With an empty cast, the value is returned unchanged.
        /// </summary>
        static void MakeGetAccessContent(ref StringBuilder sb, string memberValueName, string castType, int indent, bool isUseSpaceindent, int spaceLength)
        {
            var castText = string.IsNullOrEmpty(castType) ? String.Empty : String.Format("({0})", castType);

            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
            sb.Append(string.Format("case Access.{0}:\r\n", memberValueName));
            AddIndent(ref sb, indent + 1, isUseSpaceindent, spaceLength);
            sb.Append(string.Format("return {0}{1};\r\n", castText, memberValueName));
        }

        /// <summary>
        /// For name Hp and cast "int", this appends "case Access.Hp:", "SetHp((int)rhs);" and
        /// "break;". The Set call relies on the member's generated setter, which is why callers add
        /// set cases only for IsSet members.
        /// </summary>
        static void MakeSetAccessContent(ref StringBuilder sb, string memberValueName, string castType, int indent, bool isUseSpaceindent, int spaceLength)
        {
            var castText = string.IsNullOrEmpty(castType) ? String.Empty : String.Format("({0})", castType);

            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
            sb.Append(string.Format("case Access.{0}:\r\n", memberValueName));
            AddIndent(ref sb, indent + 1, isUseSpaceindent, spaceLength);
            sb.Append(string.Format("Set{0}({1}rhs);\r\n", memberValueName, castText));
            AddIndent(ref sb, indent + 1, isUseSpaceindent, spaceLength);
            sb.Append(string.Format("break;\r\n", memberValueName));
        }

        /// <summary>
        /// Holds one buffer of case lines per typed Get or Set method. GenerateAccessFunctions
        /// appends to these buffers member by member, and GenerateTypeCode reads each buffer once
        /// to build its method.
        /// </summary>
        class AccessFunctionContent
        {
            public StringBuilder GetBool = new StringBuilder();
            public StringBuilder SetBool = new StringBuilder();
            public StringBuilder SetEnum = new StringBuilder();
            public StringBuilder GetEnum = new StringBuilder();
            public StringBuilder SetFloat = new StringBuilder();
            public StringBuilder GetFloat = new StringBuilder();
            public StringBuilder SetInt = new StringBuilder();
            public StringBuilder GetInt = new StringBuilder();
            public StringBuilder SetLong = new StringBuilder();
            public StringBuilder GetLong = new StringBuilder();
            public StringBuilder SetUInt = new StringBuilder();
            public StringBuilder GetUInt = new StringBuilder();
            public StringBuilder GetObject = new StringBuilder();
            public StringBuilder SetObject = new StringBuilder();
        }

        /// <summary>
        /// Sorts one access member into the typed case buffers by its access type. Enum members go
        /// into both the Enum and the Int buffers, with an int cast on the Int getter. Every member
        /// also goes into the Object buffers. Set cases are added only for IsSet members.
        /// </summary>
        static void GenerateAccessFunctions(ref AccessFunctionContent content
            , string memberValueName
            , ClassConfigs classConfigures, MemberValueConfigs memberValueConfigures, int indent, bool isUseSpaceindent, int spaceLength)
        {
            // An access type outside the listed cases, such as Object, falls through the switch
            // and gets only the Object cases below.
            var accessType = TORTEVIO.Types.F.GetAccessType(memberValueConfigures.Type, memberValueConfigures.IsFlag, memberValueConfigures.IsEnum);

            switch (accessType)
            {
                case MemberValueConfigs.AccessType.Bool:
                    // Get
                    MakeGetAccessContent(ref content.GetBool, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    // Set
                    if (memberValueConfigures.IsSet)
                    {
                        MakeSetAccessContent(ref content.SetBool, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    }
                    break;

                case MemberValueConfigs.AccessType.Enum:
                    // Get Enum
                    MakeGetAccessContent(ref content.GetEnum, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    // Set Enum
                    if (memberValueConfigures.IsSet)
                    {
                        // The rhs cast uses the type from GetAccessTypeAtGenerate, so a
                        // System.Enum or int argument is converted to the member's type before its
                        // setter is called.
                        var accessKinType = TORTEVIO.Types.F.GetAccessTypeAtGenerate(memberValueConfigures.Type, memberValueConfigures.IsFlag, memberValueConfigures.IsEnum);
                        MakeSetAccessContent(ref content.SetEnum, memberValueName, accessKinType, indent, isUseSpaceindent, spaceLength);
                    }
                    // Get Int
                    MakeGetAccessContent(ref content.GetInt, memberValueName, "int", indent, isUseSpaceindent, spaceLength);
                    // Set Int
                    if (memberValueConfigures.IsSet)
                    {
                        var accessKinType = TORTEVIO.Types.F.GetAccessTypeAtGenerate(memberValueConfigures.Type, memberValueConfigures.IsFlag, memberValueConfigures.IsEnum);
                        MakeSetAccessContent(ref content.SetInt, memberValueName, accessKinType, indent, isUseSpaceindent, spaceLength);
                    }
                    break;

                case MemberValueConfigs.AccessType.Float:
                    // Get
                    MakeGetAccessContent(ref content.GetFloat, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    // Set
                    if (memberValueConfigures.IsSet)
                    {
                        MakeSetAccessContent(ref content.SetFloat, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    }
                    break;

                case MemberValueConfigs.AccessType.Int:
                    // Get
                    MakeGetAccessContent(ref content.GetInt, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    // Set
                    if (memberValueConfigures.IsSet)
                    {
                        MakeSetAccessContent(ref content.SetInt, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    }
                    break;

                case MemberValueConfigs.AccessType.Long:
                    // Get
                    MakeGetAccessContent(ref content.GetLong, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    // Set
                    if (memberValueConfigures.IsSet)
                    {
                        MakeSetAccessContent(ref content.SetLong, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    }
                    break;

                case MemberValueConfigs.AccessType.UInt:
                    // Get
                    MakeGetAccessContent(ref content.GetUInt, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    // Set
                    if (memberValueConfigures.IsSet)
                    {
                        MakeSetAccessContent(ref content.SetUInt, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);
                    }
                    break;
            }

            MakeGetAccessContent(ref content.GetObject, memberValueName, string.Empty, indent, isUseSpaceindent, spaceLength);

            if (memberValueConfigures.IsSet)
            {
                var accessKinType = TORTEVIO.Types.F.GetAccessTypeAtGenerate(memberValueConfigures.Type, memberValueConfigures.IsFlag, memberValueConfigures.IsEnum);
                MakeSetAccessContent(ref content.SetObject, memberValueName, accessKinType, indent, isUseSpaceindent, spaceLength);
            }
        }

        /// <summary>
        /// Requires CollectGenerationAllInfo to have filled AllInfos.Instance. For every collected
        /// file it builds the kind and type text, then writes only the outputs whose Need flags are
        /// set.
        /// </summary>
        public static void GenerateCode(int indent, bool isUseSpaceindent, int spaceLength)
        {
            var param = AllInfos.Instance;

            for (int i = 0; i < param.FileInfos.Count; i++)
            {
                var fileInfo = param.FileInfos[i];

                bool isSIClass;
                // Both texts are built before the flags are checked. GenerateTypeCode also reports
                // isSIClass, which ActGenerate needs to choose the class names.
                var kindResult = GenerateKindCode(fileInfo, indent, isUseSpaceindent, spaceLength);
                var typecodeResult = GenerateTypeCode(fileInfo, indent, isUseSpaceindent, spaceLength, out isSIClass);

                if (fileInfo.NeedGenerationTypeFile)
                {
                    CommonGenerate(fileInfo.GenerateFilePaths.KindsAutoGenPath, kindResult.KindCode, fileInfo.ClassConfigs.Namespace, fileInfo.SrcLastWriteTime);
                    ActGenerate(fileInfo.GenerateFilePaths.ActAutoGenPath, fileInfo.GenerateFilePaths.ActPath, kindResult.ActCode, fileInfo.ClassConfigs.Namespace, fileInfo.SrcLastWriteTime, isSIClass);
                }

                if (fileInfo.NeedGenerationTypeFile || fileInfo.NeedGenerationExtraTypesFile)
                {
                    CommonGenerate(fileInfo.GenerateFilePaths.TypesAutoGenPath, typecodeResult.NormalCode, fileInfo.ClassConfigs.Namespace, fileInfo.SrcLastWriteTime);
                    CommonGenerate(fileInfo.GenerateFilePaths.ExtraTypesAutoGenPath, typecodeResult.ExtraCode, fileInfo.ClassConfigs.Namespace, fileInfo.SrcLastWriteTime);
                }
            }
        }

        /// <summary>
        /// Writes the generated act base class, and creates the hand-edited partner class only if
        /// that file does not exist yet. Existing partner files are never overwritten, so edits
        /// there survive regeneration.
        /// </summary>
        static void ActGenerate(string autoGenPath, string path, string content, string namespaceText, DateTime lastWriteTime, bool isSIClass)
        {
            // Empty content means nothing is written and no folder is created.
            if (String.IsNullOrEmpty(content))
            {
                return;
            }

            var autoGenDirectoryPath = Path.GetDirectoryName(autoGenPath);
            IO.F.EnsureFolderExist(autoGenDirectoryPath);

            var className = "Act";
            if (isSIClass)
            {
                className = "SI" + className;
            }

            string baseClassName = className + "_AutoGen";
            IO.F.WriteAllText(autoGenPath, content, true);
            // The output is stamped with the source file's time. On the next run,
            // CollectGenerationAllInfo's check treats a matching time as up to date.
            File.SetLastWriteTimeUtc(autoGenPath, lastWriteTime);
            if (!File.Exists(path))
            {
                var b = new StringBuilder();
                var indent = 0;
                // The partner is "public sealed class Act : Act_AutoGen". For an SI class it is
                // instead an abstract SIAct with a static Instance that is looked up once through
                // App.SIAct.FindSIImpl and then cached.
                using (var scope = Scoup.New(b, indent, 0).InitFormat("namespace {0}", namespaceText))
                {
                    var sealText = "sealed";
                    if (isSIClass)
                    {
                        sealText = "abstract";
                    }
                    using (var classSope = Scoup.New(scope.Deepest).InitFormat("public {0} class {1} : {2}", sealText, className, baseClassName))
                    {
                        if (isSIClass)
                        {
                            scope.Add("public static SIAct _instance;", false);
                            using (var instanceFunction = Scoup.New(scope.Deepest).InitFormat("public static SIAct Instance"))
                            {
                                using (var get = Scoup.New(scope.Deepest).InitFormat("get"))
                                {
                                    using (var ssss = Scoup.New(scope.Deepest).InitFormat("if (_instance == null)"))
                                    {
                                        scope.Add("_instance = App.SIAct.FindSIImpl<SIAct>() as SIAct;", false);
                                    }

                                    scope.Add("return _instance;", false);
                                }
                            }
                        }
                    }
                }

                IO.F.WriteAllText(path, b.ToString(), true);
            }
        }

        /// <summary>
        /// Writes one generated file when content is not empty, creating its folder, and stamps it
        /// with the source file's time.
        /// </summary>
        static void CommonGenerate(string path, string content, string namespaceText, DateTime lastWriteTime)
        {
            if (String.IsNullOrEmpty(content))
            {
                return;
            }

            System.IO.FileInfo fileInfo = null;
            var directoryPath = Path.GetDirectoryName(path);
            IO.F.EnsureFolderExist(directoryPath);
            if (File.Exists(path))
            {
                fileInfo = new System.IO.FileInfo(path);
                // The read-only bit is cleared first, because writing to a read-only file throws
                // UnauthorizedAccessException.
                fileInfo.Attributes = fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly;
                IO.F.WriteAllText(path, content, true);
            }
            else
            {
                IO.F.WriteAllText(path, content, true);
                fileInfo = new System.IO.FileInfo(path);
            }

            // Setting the time to the source's time pairs with the check in
            // CollectGenerationAllInfo, which treats an output whose time differs from its source
            // as stale.
            File.SetLastWriteTimeUtc(path, lastWriteTime);
        }

        /// <summary>
        /// The two texts from GenerateKindCode: enums with their helpers, and the act base class.
        /// </summary>
        public class KindCodeResult
        {
            public string KindCode;
            public string ActCode;
        }

        /// <summary>
        /// Builds two texts for one file. The first holds the enums in the ".K" namespace, followed
        /// by a partial Enum class with IsValid and, from level 2 up, a helper class per kind. The
        /// second holds the abstract act base class. How much helper code each kind gets depends on
        /// its SupportEnumLevel.
        /// </summary>
        static KindCodeResult GenerateKindCode(FileInfo fileInfo, int indent, bool isUseSpaceindent, int spaceLength)
        {
            var result = new KindCodeResult();
            var kindSb = new StringBuilder();
            using (var scope = Scoup.New(kindSb, indent, 2).InitRegion("generate kind").InitFormat("namespace {0}.K", fileInfo.ClassConfigs.Namespace))
            {
                foreach (var kind in fileInfo.KindsInfos)
                {
                    using (var kindsScope = Scoup.New(scope.Deepest).InitFormat("public enum {0}", kind.Name))
                    {
                        // When None is present it comes first, followed by a blank line, and begin
                        // starts at 1 so the flag shifts below stay aligned.
                        if (kind.KindConfigs.SupportNone)
                        {
                            scope.Add("None,", false);
                            scope.Add(String.Empty, false);
                        }

                        var values = kind.KindConfigs.Values;
                        var begin = kind.KindConfigs.SupportNone ? 1 : 0;
                        foreach (var k in values)
                        {
                            var value = k;
                            // Each value is split at its first space: "Bow // long range" gives
                            // name "Bow" and the text " // long range", which is written after the
                            // comma. A value starting with a space, or with no space, is used
                            // whole as the name.
                            var spaceIndex = value.IndexOf(' ');
                            var valuePart = spaceIndex > 0 ? value.Substring(0, spaceIndex) : value;
                            var commentPart = spaceIndex > 0 ? value.Substring(spaceIndex) : String.Empty;

                            // EnumValueType is matched exactly here. "hash" gives each name the
                            // Compute32 value of that name. "flag" gives powers of two. Any other
                            // type leaves the value to C#'s automatic numbering.
                            if (kind.KindConfigs.EnumValueType == "hash")
                            {
                                valuePart = string.Format("{0} = {1}", valuePart, TORTEVIO.Hash.Act.Compute32(0, valuePart));
                            }
                            else if (kind.KindConfigs.EnumValueType == "flag")
                            {
                                // The shift is the value's position among the listed values: with
                                // None, begin starts at 1 and begin - 1 is used. Three values give
                                // 0x00000001, 0x00000002 and 0x00000004 either way, and None keeps
                                // its implicit 0.
                                var v = 1 << (kind.KindConfigs.SupportNone ? begin - 1 : begin);
                                valuePart = string.Format("{0} = 0x{1:X8}", valuePart, v);
                            }
                            value = valuePart + "," + commentPart;

                            scope.AddFormat("{0}", value);

                            begin++;
                        }

                        // End is the number of listed values plus one when None is present. With
                        // None and three values, End = 4, which is the number automatic numbering
                        // would give it after None = 0 and values 1 to 3.
                        if (kind.KindConfigs.SupportEnd)
                        {
                            var end = values.Count;
                            end = kind.KindConfigs.SupportNone ? end + 1 : end;

                            scope.Add(String.Empty, false);
                            scope.Add("End = " + end, false);
                        }
                    }
                }
            }

            // The helpers go into the plain namespace, outside ".K", as members of a partial class
            // Enum, so they can be spread over several files.
            using (var scope = Scoup.New(kindSb, indent, 0).InitRegion("generate enum").InitFormat("namespace {0}", fileInfo.ClassConfigs.Namespace))
            {
                using (var kindsScope = Scoup.New(scope.Deepest).InitFormat("public partial class Enum", fileInfo.ClassConfigs.Namespace))
                {
                    foreach (var kind in fileInfo.KindsInfos)
                    {
                        var ac = kind.KindConfigs;
                        var begin = ac.Values;
                        var begin1 = ac.SupportNone ? 1 : 0;
                        var end1 = begin.Count + begin1;

                        // Any level above 0 gets IsValid, which tries each index from the first
                        // listed value's index to one before End. One of three strategies is used,
                        // depending on the value type and the level.
                        if (ac.SupportEnumLevel > 0)
                        {
                            using (var getIsValid = Scoup.New(scope.Deepest).InitFormat("public static bool IsValid(K.{0} kind)", kind.Name))
                            {
                                using (var forScope = Scoup.New(scope.Deepest).InitFormat("for (int i = {0}; i < {1}; ++i)", begin1, end1))
                                {
                                    // For "normal" kinds, matched here ignoring case, numbers are
                                    // consecutive, so casting i is enough.
                                    if (String.Compare(ac.EnumValueType, "normal", true) == 0)
                                    {
                                        using (var gg = Scoup.New(scope.Deepest).InitFormat("if ((K.{0})i == kind)", kind.Name))
                                        {
                                            scope.Add("return true;", false);
                                        }
                                    }
                                    else if (ac.SupportEnumLevel == 1)
                                    {
                                        scope.AddFormat("var check = (K.{0})0;", kind.Name);
                                        using (var switchScope = Scoup.New(scope.Deepest).Init("switch (i)"))
                                        {
                                            var index = ac.SupportNone ? 1 : 0;
                                            foreach (var k in ac.Values)
                                            {
                                                var name = k;
                                                var spaceIndex = name.IndexOf(' ');
                                                var nameDisplay = spaceIndex > 0 ? name.Substring(0, spaceIndex) : name;

                                                scope.AddFormat("case {0}: check = K.{1}.{2}; break;", index++, kind.Name, nameDisplay);
                                            }
                                        }
                                        using (var gg = Scoup.New(scope.Deepest).InitFormat("if (check == kind)", kind.Name))
                                        {
                                            scope.Add("return true;", false);
                                        }
                                    }
                                    else
                                    {
                                        // From level 2 up, the Kind.GetByIndex generated in the
                                        // loop below is used. This is why that class is emitted
                                        // for every kind above level 1.
                                        using (var gg = Scoup.New(scope.Deepest).InitFormat("if ({0}.GetByIndex(i) == kind)", kind.Name))
                                        {
                                            scope.Add("return true;", false);
                                        }
                                    }
                                }

                                scope.Add("return false;", false);
                            }
                        }
                    }

                    foreach (var kind in fileInfo.KindsInfos)
                    {
                        var ac = kind.KindConfigs;
                        // Helper classes are generated only for kinds above level 1.
                        if (ac.SupportEnumLevel <= 1)
                        {
                            continue;
                        }

                        var valuesTotal = ac.Values;
                        var beginTotal = ac.SupportNone ? 1 : 0;
                        var endTotal = valuesTotal.Count + beginTotal;

                        using (var namespaceScope = Scoup.New(scope.Deepest).InitFormat("public sealed class {0}", kind.Name))
                        {
                            // Begin is 1 with None and 0 without. End counts None plus the listed
                            // values and leaves out the End member, so with None and three values
                            // the valid range is 1 to 3.
                            using (var addCode = Scoup.New(scope.Deepest).Init("public static int Begin"))
                            {
                                using (var addCode1 = Scoup.New(scope.Deepest).Init("get"))
                                {
                                    scope.AddFormat("return {0};", ac.SupportNone ? 1 : 0);
                                }
                            }

                            using (var addCode = Scoup.New(scope.Deepest).Init("public static int End"))
                            {
                                using (var addCode1 = Scoup.New(scope.Deepest).Init("get"))
                                {
                                    scope.AddFormat("return {0};", endTotal);
                                }
                            }

                            using (var allValues = Scoup.New(scope.Deepest).InitFormat("public static int EnumToIndex(K.{0} e)", kind.Name))
                            {
                                // Here "normal" is matched exactly. For normal kinds the numeric
                                // value is itself the index.
                                if (ac.EnumValueType == "normal")
                                {
                                    scope.AddFormat("return (int)e;", kind.Name);
                                }
                                else
                                {
                                    // Other kinds get a switch that numbers None, the listed
                                    // values and End in declaration order from 0. For a flag kind
                                    // with None, A = 0x1 and B = 0x2, the indexes are None 0, A 1,
                                    // B 2. Unlisted values return 0.
                                    using (var addCode = Scoup.New(scope.Deepest).Init("switch (e)"))
                                    {
                                        var count = 0;
                                        if (ac.SupportNone)
                                        {
                                            scope.AddFormat("case K.{0}.None : return {1};", kind.Name, count++);
                                        }

                                        foreach (var k in ac.Values)
                                        {
                                            var value = k;
                                            var spaceIndex = value.IndexOf(' ');
                                            var valuePart = spaceIndex > 0 ? value.Substring(0, spaceIndex) : value;

                                            scope.AddFormat("case K.{0}.{1} : return {2};", kind.Name, valuePart, count++);
                                        }

                                        if (ac.SupportEnd)
                                        {
                                            scope.AddFormat("case K.{0}.End : return {1};", kind.Name, count++);
                                        }
                                    }

                                    scope.Add("return 0;", false);
                                }
                            }

                            // This is the reverse of EnumToIndex, with the same order, so
                            // GetByIndex(EnumToIndex(x)) gives back x for every listed value. An
                            // unknown index gives the value 0.
                            using (var allValues = Scoup.New(scope.Deepest).InitFormat("public static K.{0} GetByIndex(int index)", kind.Name))
                            {
                                if (ac.EnumValueType == "normal")
                                {
                                    scope.AddFormat("return (K.{0})index;", kind.Name);
                                }
                                else
                                {
                                    using (var addCode = Scoup.New(scope.Deepest).Init("switch (index)"))
                                    {
                                        var count = 0;
                                        if (ac.SupportNone)
                                        {
                                            scope.AddFormat("case {0}: return K.{1}.None;", count++, kind.Name);
                                        }

                                        foreach (var k in ac.Values)
                                        {
                                            var value = k;
                                            var spaceIndex = value.IndexOf(' ');
                                            var valuePart = spaceIndex > 0 ? value.Substring(0, spaceIndex) : value;

                                            scope.AddFormat("case {0}: return K.{1}.{2};", count++, kind.Name, valuePart);
                                        }

                                        if (ac.SupportEnd)
                                        {
                                            scope.AddFormat("case {0}: return K.{1}.End;", count++, kind.Name);
                                        }
                                    }

                                    scope.Add("return 0;", false);
                                }
                            }

                            // From level 3 up, Parse returns the value 0 for names that are not
                            // defined instead of throwing. Enum.IsDefined with a string matches
                            // names case-sensitively.
                            if (ac.SupportEnumLevel >= 3)
                            {
                                using (var addCode = Scoup.New(scope.Deepest).Init("public static bool IsDefined(string name)"))
                                {
                                    scope.AddFormat("return System.Enum.IsDefined(typeof(K.{0}), name);", kind.Name);
                                }

                                using (var addCode = Scoup.New(scope.Deepest).InitFormat("public static K.{0} Parse(string name)", kind.Name))
                                {
                                    using (var check = Scoup.New(scope.Deepest).Init("if (!IsDefined(name))"))
                                    {
                                        scope.Add("return 0;", false);
                                    }

                                    scope.AddFormat("var result = (K.{0})System.Enum.Parse(typeof(K.{0}), name);", kind.Name);
                                    scope.Add("return result;", false);
                                }
                            }

                            // From level 4 up, Names caches Enum.GetNames in a static field.
                            // Editor builds get an extra check that can reload the cache.
                            if (ac.SupportEnumLevel >= 4)
                            {
                                scope.Add("private static string[] s_Name;", false);

                                using (var getNames = Scoup.New(scope.Deepest).Init("public static string[] Names"))
                                {
                                    using (var get = Scoup.New(scope.Deepest).Init("get"))
                                    {
                                        using (var allocationCreated = Scoup.New(scope.Deepest).Init("if (s_Name == null)"))
                                        {
                                            allocationCreated.AddFormat("s_Name = System.Enum.GetNames(typeof(K.{0}));", kind.Name);
                                        }

                                        using (var checkChnage = Scoup.New(scope.Deepest).InitDefine(false, "UNITY_EDITOR").Init(null))
                                        {
                                            checkChnage.Add("bool needReset = false;", false);

                                            using (var checkCountChange = Scoup.New(scope.Deepest).Init("if (s_Name.Length != End)"))
                                            {
                                                checkCountChange.Add("needReset = true;", false);
                                            }

                                            using (var sse = Scoup.New(scope.Deepest).Init("for (int i = 0; i < s_Name.Length; i++)"))
                                            {
                                                using (var q = Scoup.New(scope.Deepest).Init("if (needReset)"))
                                                {
                                                    q.Add("break;", false);
                                                }

                                                using (var w = Scoup.New(scope.Deepest).InitFormat("if (s_Name[i] == ((K.{0})i).ToString())", kind.Name))
                                                {
                                                    w.Add("needReset = true;", false);
                                                }
                                            }

                                            using (var e = Scoup.New(scope.Deepest).Init("if (needReset)"))
                                            {
                                                e.AddFormat("s_Name = System.Enum.GetNames(typeof(K.{0}));", kind.Name);
                                            }
                                        }
                                        scope.Add("return s_Name;", false);
                                    }
                                }
                            }
                        }
                    }
                }

            }

            // SI class 지원
            var actClassName = "Act";
            // The name is Act, or SIAct for SI classes. This must agree with ActGenerate, which
            // derives the same name from the isSIClass that GenerateTypeCode returns.
            if (fileInfo.ClassConfigs.IsSIClass)
            {
                actClassName = "SI" + actClassName;

            }

            var actSb = new StringBuilder();
            using (var scope = Scoup.New(actSb, indent, 2).InitRegion("generate act").InitFormat("namespace {0}", fileInfo.ClassConfigs.Namespace))
            {
                // act클래스
                var baseClassText = string.Empty;
                if (fileInfo.ClassConfigs.IsInheritSIClass)
                {
                    baseClassText = String.Format(" : SI{0}", actClassName);
                }

                // The base class is left empty here, and the partner file written by ActGenerate
                // derives from it.
                using (var scop1 = Scoup.New(scope.Deepest).InitFormat("public abstract class {0}_AutoGen{1}", actClassName, baseClassText))
                {
                }
            }


            // TrimEnd with an empty character array trims trailing white space.
            result.KindCode = (kindSb.ToString()).TrimEnd(new char[] { });
            result.ActCode = (actSb.ToString()).TrimEnd(new char[] { });

            return result;
        }

        public class TypeCodeResult
        {
            public string NormalCode;
            public string ExtraCode;
            public string PacketTypesCode;
            public string PacketControlCode;
            public string PacketLogicCode;
        }

        /// <summary>
        /// Builds all type text for one file. The type file gets member declarations, and the
        /// extra-type file gets constructors, Clone, DeepCopy, JSON methods, accessors, access
        /// switches and storage copy methods. Packet types are gathered and emitted together at the
        /// end. Most method bodies are built in separate builders and spliced in through
        /// placeholders after their blocks close.
        /// </summary>
        static TypeCodeResult GenerateTypeCode(FileInfo fileInfo, int indent, bool isUseSpaceindent, int spaceLength, out bool isSIClass)
        {
            var moduleName = fileInfo.GenerateFilePaths.ModuleName;
            // A new event buffer per file collects the update registrations made by SetEvent
            // members.
            var eventBuffer = new EventGenerateBuffer();
            var result = new TypeCodeResult();
            var typeSB = new StringBuilder();
            var extraSB = new StringBuilder();
            var packetTypeSB = new StringBuilder();
            var packetControlSB = new StringBuilder();
            var packetLogicSB = new StringBuilder();

            var typeCount = fileInfo.TypesInfos.Count;
            // z is the type's position, passed to InitRegion together with typeCount.
            var z = 0;

            var packetList = new List<TypesInfo>();

            foreach (var c in fileInfo.TypesInfos)
            {
                // Types marked IsOnlyVVUnity have all their text placed under VV_UNITY.
                var define = c.ClassConfigs.IsOnlyVVUnity ? "VV_UNITY" : null;
                var className = c.Name;

                var cConfigs = c.ClassConfigs;

                // The same header is reused for the type, extra-type and storage classes.
                // "partial" lets the declarations in the type file and the methods in the
                // extra-type file form one class. A type with no base class and with access
                // support gets ": " before the access interface, and one with a base class gets ",
                // ".
                var classScopeString = string.Format("public {0} {1}", cConfigs.IsSturct ? "struct" : "partial class", c.Name);

                if (!String.IsNullOrEmpty(cConfigs.BaseClassName))
                {
                    classScopeString += " : " + cConfigs.BaseClassName;
                }
                if (cConfigs.SupportAccess)
                {
                    var reduceText = TORTEVIO.Text.Act.RemoveDuplicateAtStart("TORTEVIO.Interface.EnumAccess", cConfigs.Namespace);
                    classScopeString += string.Format("{2}{0}<{1}.Access>", reduceText, c.Name, String.IsNullOrEmpty(cConfigs.BaseClassName) ? " : " : ", ");
                }

                using (var scope = Scoup.New(typeSB, indent, 2).InitRegion("generate types", z, typeCount).InitDefine(false, define).InitFormat("namespace {0}.T", cConfigs.Namespace))
                {
                    using (var extraScope = Scoup.New(extraSB, indent, 2).InitRegion("generate extra types", z, typeCount).InitDefine(false, define).InitFormat("namespace {0}.T", cConfigs.Namespace))
                    {
                        if (!String.IsNullOrEmpty(cConfigs.Comment))
                        {
                            scope.AddFormat("// {0}", cConfigs.Comment);
                        }

                        // The class-level Supports line is trimmed the same way as the
                        // member-level one, so a class with nothing to list gets "// Supports =
                        // []".
                        var supportBuffer = new StringBuilder();
                        supportBuffer.Append("// Supports = [");
                        supportBuffer.Append(cConfigs.SupportEvent == true ? "Event, " : string.Empty);
                        if (cConfigs.GetSupportStorage() == ClassConfigs.StorageKind.ParentOrSingle)
                        {
                            supportBuffer.Append("SQL, ");
                        }
                        else if (cConfigs.GetSupportStorage() == ClassConfigs.StorageKind.Child)
                        {
                            supportBuffer.Append("SQL Child, ");
                        }
                        supportBuffer.Append(cConfigs.SupportPacket == true ? "Packet, " : string.Empty);
                        supportBuffer.Append(cConfigs.SupportAccess == true ? "Access, " : string.Empty);
                        supportBuffer.Append(cConfigs.SupportClone == true ? "Clone, " : string.Empty);
                        supportBuffer.Append(cConfigs.SupportDeepCopy == true ? "DeepCopy, " : string.Empty);
                        supportBuffer.Append(cConfigs.SupportJson == true ? "Json, " : string.Empty);
                        scope.AddFormat(string.Format("{0}]", supportBuffer.ToString().TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' })));

                        if (cConfigs.IsSerializable)
                        {
                            scope.Add("[System.Serializable]", false);
                        }

                        // Packets get no class body here. They are collected and emitted together
                        // under TORTEVIO.Packet.T after all types.
                        if (cConfigs.IsPacket)
                        {
                            packetList.Add(c);
                        }
                        else if (cConfigs.IsSturct == false)
                        {
                            // Constructor
                            var construct = new StringBuilder();
                            var clone1 = new StringBuilder();
                            var deepCopy1 = new StringBuilder();
                            var toJson1 = new StringBuilder();
                            var fromJson1 = new StringBuilder();
                            // Five builders are opened as separate blocks. The member loop fills
                            // them all at once, and their text is spliced into the extra-type
                            // class through placeholders.
                            using (var constructScope = Scoup.New(construct, 2, 0).InitFormat("public {0}()", className))
                            {
                                using (var cloneScope = Scoup.New(clone1, 2, 0).InitFormat("public {0} Clone()", className))
                                {
                                    using (var deepCopyScope = Scoup.New(deepCopy1, 2, 0).InitFormat("public void DeepCopy({0} rhs)", className))
                                    {
                                        using (var toJsonScope = Scoup.New(toJson1, 2, 0).InitFormat("public string ToJson()"))
                                        {
                                            using (var fromJsonScope = Scoup.New(fromJson1, 2, 0).InitFormat("public {0} FromJson(string json)", className))
                                            {

                                                using (var extraClassScope = Scoup.New(extraScope.Deepest).Init(classScopeString))
                                                {
                                                    using (var classScope = Scoup.New(scope.Deepest).Init(classScopeString))
                                                    {
                                                        // The placeholders are written in this order:
                                                        // Construct, Clone, DeepCopy, ToJson, FromJson. They
                                                        // are replaced only after every using block has
                                                        // closed, so each spliced method already has its
                                                        // closing text.
                                                        extraScope.Add("{Construct}", true);

                                                        if (cConfigs.SupportClone)
                                                        {
                                                            extraScope.Add("{Clone}", true);
                                                            // The clone starts from a new instance made by the
                                                            // generated constructor, so its arrays and lists
                                                            // already exist before they are filled.
                                                            cloneScope.AddFormat("var obj = new {0}();", className);
                                                        }

                                                        if (cConfigs.SupportDeepCopy)
                                                        {
                                                            extraScope.Add("{DeepCopy}", true);
                                                        }

                                                        if (cConfigs.SupportJson)
                                                        {
                                                            extraScope.Add("{ToJson}", true);
                                                            extraScope.Add("{FromJson}", true);
                                                            // ToJson writes one JSON object through a
                                                            // JsonTextWriter over a StringWriter. FromJson
                                                            // parses the whole string into a JObject. Both are
                                                            // finished after the member loop.
                                                            toJsonScope.AddFormat("var sw = new System.IO.StringWriter();");
                                                            toJsonScope.AddFormat("var writer = new Newtonsoft.Json.JsonTextWriter(sw);");
                                                            toJsonScope.AddFormat("writer.WriteStartObject();");
                                                            fromJsonScope.AddFormat("var jobject = Newtonsoft.Json.Linq.JObject.Parse(json);");
                                                        }

                                                        var accessBuffer = new StringBuilder();
                                                        if (cConfigs.SupportAccess)
                                                        {
                                                            // The Access enum text starts with "None" and grows
                                                            // by ", Name" for each access member. It is closed
                                                            // with ", End }" after the loop.
                                                            accessBuffer.Append("public enum Access { None");
                                                        }

                                                        // 종종 있는데 IResourceData로 생성하는 것은 Load가 다른 곳에서 돌기 때문에
                                                        // ResourceDataManager의 것을 이용해서 데이터를 셋팅
                                                        if (cConfigs.IsResourceData)
                                                        {
                                                            // Resource-data types get SetByJson and
                                                            // FindTextByKey, whose bodies are placeholders
                                                            // replaced after the member loop.
                                                            using (var setByJsonScope = Scoup.New(extraScope.Deepest).Init("public void SetByJson(Newtonsoft.Json.Linq.JObject jObject)"))
                                                            {
                                                                using (var setByJsonScope1 = Scoup.New(extraScope.Deepest).Init("foreach (var item in jObject)"))
                                                                {
                                                                    extraScope.Add("var obj = item.Value;", false);
                                                                    extraScope.Add(string.Empty, false);

                                                                    extraScope.Add("{IResourceDataSetByJson}", false);
                                                                }
                                                            }

                                                            using (var setByJsonScope = Scoup.New(extraScope.Deepest).Init("public string FindTextByKey(string key)"))
                                                            {
                                                                extraScope.Add("{IResourceDataGetString}", false);

                                                                extraScope.Add("return \"\";", false);
                                                            }
                                                        }

                                                        var databaseAccessFunctionContent = new AccessFunctionContent();

                                                        var memberInfoCount = 0;
                                                        var iResourceDataSetByJson = new StringBuilder();
                                                        var iResourceDataGetString = new StringBuilder();
                                                        // Each member adds to the constructor, Clone,
                                                        // DeepCopy, JSON and access builders, and appends
                                                        // its accessors and declaration straight into the
                                                        // open extra-type and type class blocks.
                                                        foreach (var m in c.MemberInfos)
                                                        {
                                                            memberInfoCount++;
                                                            var isLast = (memberInfoCount == c.MemberInfos.Count) ? true : false;

                                                            var n = m.Name; // n -> Name

                                                            var memberValueConfigures = m.MemberValueConfigs;

                                                            // The ClassConfigs key is settings, so it is
                                                            // skipped.
                                                            if (n == "ClassConfigs")
                                                            {
                                                                continue;
                                                            }

                                                            var accessType = m.AccessType;
                                                            var typeName = m.GetCodeGenerateType(m.TypePrefixName);

                                                            var arrayEndName = string.Empty;
                                                            // For kind-indexed arrays, arrayEndName is the
                                                            // length type's name in parentheses, placed before i
                                                            // to cast loop indexes, for example Get...((Kind)i).
                                                            if (m.ArrayLengthType != null)
                                                            {
                                                                arrayEndName = string.Format("({0})", m.ArrayLengthType.GetTypeNameWithoutDuplicate(m.TypePrefixName));
                                                            }

                                                            if (!String.IsNullOrEmpty(m.ArrayBegin))
                                                            {
                                                                // The array is allocated with length GetArrayEnd,
                                                                // not end minus begin. With ArrayBegin "1" and end
                                                                // "5" the array has 5 slots, and every loop covers 1
                                                                // to 4.
                                                                constructScope.AddFormat("{0} = new {1}[{2}];", n, typeName, m.GetArrayEnd(m.TypePrefixName));

                                                                // Object elements are created up front, so the
                                                                // element-wise Clone, DeepCopy and FromJson calls
                                                                // never act on null slots.
                                                                if (accessType == MemberValueConfigs.AccessType.Object)
                                                                {
                                                                    using (var forScope = Scoup.New(constructScope.Deepest).InitFormat("for (int i = {0}; i < {1}; ++i)", m.ArrayBegin, m.GetArrayEnd(m.TypePrefixName)))
                                                                    {
                                                                        constructScope.AddFormat("{0}[i] = new {1}();", n, typeName);
                                                                    }
                                                                }
                                                            }

                                                            if (m.IsList == true)
                                                            {
                                                                constructScope.AddFormat("{0} = new System.Collections.Generic.List<{1}>();", n, typeName);
                                                            }

                                                            if (memberValueConfigures.IsClone)
                                                            {
                                                                if (!String.IsNullOrEmpty(m.ArrayBegin))
                                                                {
                                                                    using (var forScope = Scoup.New(cloneScope.Deepest).InitFormat("for (int i = {0}; i < {1}; ++i)", m.ArrayBegin, m.GetArrayEnd(m.TypePrefixName)))
                                                                    {
                                                                        // For an Object array this emits "obj.SetSlot(i,
                                                                        // GetSlot(i).Clone());", so every element is copied.
                                                                        // Value types are copied without ".Clone()".
                                                                        cloneScope.AddFormat("obj.Set{0}({1}i, Get{0}({1}i){2});", m.MemberdNameWithoutArrayOrListSuffix, arrayEndName, accessType == MemberValueConfigs.AccessType.Object ? ".Clone()" : string.Empty);
                                                                    }
                                                                }
                                                                else if (m.IsList == true)
                                                                {
                                                                    // The clone's list is given the source's count as
                                                                    // its initial capacity, then filled through the
                                                                    // generated Add method.
                                                                    cloneScope.AddFormat("obj.{0} = new System.Collections.Generic.List<{1}>({0}.Count);", n, typeName);

                                                                    using (var forScope = Scoup.New(cloneScope.Deepest).InitFormat("for (int i = {0}; i < {1}.Count; ++i)", 0, m.Name))
                                                                    {
                                                                        cloneScope.AddFormat("obj.Add{0}(Get{0}({1}i){2});", m.MemberdNameWithoutArrayOrListSuffix, arrayEndName, accessType == MemberValueConfigs.AccessType.Object ? ".Clone()" : string.Empty);
                                                                    }
                                                                }
                                                                else if (memberValueConfigures.IsSet)
                                                                {
                                                                    // Members with a setter are cloned through it, which
                                                                    // also runs any update event. Members without one
                                                                    // are assigned directly.
                                                                    cloneScope.AddFormat("obj.Set{0}({0}{1});", n, accessType == MemberValueConfigs.AccessType.Object ? ".Clone()" : string.Empty);
                                                                }
                                                                else
                                                                {
                                                                    cloneScope.AddFormat("obj.{0} = {0}{1};", n, accessType == MemberValueConfigs.AccessType.Object ? ".Clone()" : string.Empty);
                                                                }
                                                            }

                                                            if (memberValueConfigures.IsDeepCopy)
                                                            {
                                                                if (!String.IsNullOrEmpty(m.ArrayBegin))
                                                                {
                                                                    using (var forScope = Scoup.New(deepCopyScope.Deepest).InitFormat("for (int i = {0}; i < {1}; ++i)", m.ArrayBegin, m.GetArrayEnd(m.TypePrefixName)))
                                                                    {
                                                                        deepCopyScope.AddFormat("Set{0}({1}i, rhs.Get{0}({1}i){2});", m.MemberdNameWithoutArrayOrListSuffix, arrayEndName, accessType == MemberValueConfigs.AccessType.Object ? ".Clone()" : string.Empty);
                                                                    }
                                                                }
                                                                else if (m.IsList == true)
                                                                {
                                                                    // DeepCopy replaces the list with a new one sized to
                                                                    // rhs, so old entries are dropped rather than
                                                                    // merged.
                                                                    deepCopyScope.AddFormat("{0} = new System.Collections.Generic.List<{1}>(rhs.{0}.Count);", n, typeName);

                                                                    using (var forScope = Scoup.New(deepCopyScope.Deepest).InitFormat("for (int i = {0}; i < rhs.{1}.Count; ++i)", 0, m.Name))
                                                                    {
                                                                        deepCopyScope.AddFormat("Add{0}(rhs.Get{0}({1}i){2});", m.MemberdNameWithoutArrayOrListSuffix, arrayEndName, accessType == MemberValueConfigs.AccessType.Object ? ".Clone()" : string.Empty);
                                                                    }
                                                                }
                                                                else if (memberValueConfigures.IsSet)
                                                                {
                                                                    deepCopyScope.AddFormat("Set{0}(rhs.{0}{1});", n, accessType == MemberValueConfigs.AccessType.Object ? ".Clone()" : string.Empty);
                                                                }
                                                                else
                                                                {
                                                                    deepCopyScope.AddFormat("{0} = rhs.{0}{1};", n, accessType == MemberValueConfigs.AccessType.Object ? ".Clone()" : string.Empty);
                                                                }
                                                            }

                                                            if (c.ClassConfigs.SupportJson)
                                                            {
                                                                // Every member is written under its own name, so
                                                                // ToJson and FromJson use the same keys.
                                                                toJsonScope.AddFormat("writer.WritePropertyName(\"{0}\");", n);

                                                                // Array or List
                                                                if (!String.IsNullOrEmpty(m.ArrayBegin) || m.IsList)
                                                                {
                                                                    toJsonScope.AddFormat("writer.WriteStartArray();");

                                                                    var begin = string.Empty;
                                                                    var end = string.Empty;
                                                                    if (m.IsList)
                                                                    {
                                                                        begin = "0";
                                                                        end = m.Name + ".Count";
                                                                    }
                                                                    else
                                                                    {
                                                                        begin = m.ArrayBegin;
                                                                        end = m.GetArrayEnd(m.TypePrefixName);
                                                                    }

                                                                    using (var forScope = Scoup.New(toJsonScope.Deepest).InitFormat("for (int i = {0}; i < {1}; ++i)", begin, end))
                                                                    {
                                                                        toJsonScope.AddFormat("writer.WriteValue(Get{0}({1}i){2});", m.MemberdNameWithoutArrayOrListSuffix, arrayEndName, accessType == MemberValueConfigs.AccessType.Object ? ".ToJson()" : string.Empty);
                                                                    }
                                                                    toJsonScope.AddFormat("writer.WriteEndArray();");

                                                                    // Array or List
                                                                    using (var forScope = Scoup.New(fromJsonScope.Deepest).InitFormat("// {0}", n))
                                                                    {
                                                                        fromJsonScope.AddFormat("var array = jobject[\"{0}\"] as Newtonsoft.Json.Linq.JArray;", n);
                                                                        using (var forScope1 = Scoup.New(fromJsonScope.Deepest).Init("if (array != null)"))
                                                                        {
                                                                            if (m.IsList)
                                                                            {
                                                                                fromJsonScope.AddFormat("var len = array.Count;");
                                                                            }
                                                                            else
                                                                            {
                                                                                // Fixed arrays read no more than their slot range:
                                                                                // with ArrayBegin 1, end 5 and ten JSON items, len =
                                                                                // Min(10, 5 - 1) = 4.
                                                                                fromJsonScope.AddFormat("var len = System.Math.Min(array.Count, {0}{1});", end, begin == "0" ? string.Empty : " - " + begin);
                                                                            }

                                                                            // isCondition is the text of a condition built from
                                                                            // the member's type and obj.Type. When it is false,
                                                                            // the current value is written back, so an entry
                                                                            // that fails the condition leaves the member
                                                                            // unchanged.
                                                                            var isCondition = Types.F.JsonConvertText(memberValueConfigures.Type, memberValueConfigures.IsFlag, memberValueConfigures.IsEnum, "obj.Type");
                                                                            // The slot shifts JSON positions by ArrayBegin: with
                                                                            // ArrayBegin 1, JSON item 0 goes to slot "(i + 1)".
                                                                            var slot = begin == "0" ? "i" : string.Format("(i + {0})", begin);
                                                                            using (var forScope2 = Scoup.New(fromJsonScope.Deepest).Init("for (int i = 0; i < len; i++)"))
                                                                            {
                                                                                fromJsonScope.Add("var obj = array[i];", false);

                                                                                if (m.IsList)
                                                                                {
                                                                                    if (accessType == MemberValueConfigs.AccessType.Object)
                                                                                    {
                                                                                        // For Object lists, each element is made with new
                                                                                        // and filled from its JSON text.
                                                                                        fromJsonScope.AddFormat("Add{0}({2} ? new {3}().FromJson((string)obj) : Get{0}({1}i));", m.MemberdNameWithoutArrayOrListSuffix, arrayEndName, isCondition, typeName);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        fromJsonScope.AddFormat("Add{0}({2} ? ({3})obj : Get{0}({1}i));", m.MemberdNameWithoutArrayOrListSuffix, arrayEndName, isCondition, typeName);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (accessType == MemberValueConfigs.AccessType.Object)
                                                                                    {
                                                                                        fromJsonScope.AddFormat("Set{0}({1}{3}, {2} ? Get{0}({1}{3}).FromJson((string)obj) : Get{0}({1}{3}));", m.MemberdNameWithoutArrayOrListSuffix, arrayEndName, isCondition, slot);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        fromJsonScope.AddFormat("Set{0}({1}{4}, {2} ? ({3})obj : Get{0}({1}{4}));", m.MemberdNameWithoutArrayOrListSuffix, arrayEndName, isCondition, typeName, slot);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // Single value
                                                                else
                                                                {
                                                                    // Single Object members are written through their
                                                                    // own ToJson, and read back through FromJson on the
                                                                    // existing instance.
                                                                    toJsonScope.AddFormat("writer.WriteValue({0}{1});", n, accessType == MemberValueConfigs.AccessType.Object ? ".ToJson()" : string.Empty);
                                                                    using (var forScope = Scoup.New(fromJsonScope.Deepest).InitFormat("// {0}", n))
                                                                    {
                                                                        fromJsonScope.AddFormat("var obj = jobject[\"{0}\"];", n);

                                                                        var isCondition = Types.F.JsonConvertText(memberValueConfigures.Type, memberValueConfigures.IsFlag, memberValueConfigures.IsEnum, "obj.Type");

                                                                        if (accessType == MemberValueConfigs.AccessType.Object)
                                                                        {
                                                                            if (memberValueConfigures.IsSet)
                                                                            {
                                                                                fromJsonScope.AddFormat("Set{0}({1} ? {0}.FromJson((string)obj) : {0});", n, isCondition);
                                                                            }
                                                                            else
                                                                            {
                                                                                fromJsonScope.AddFormat("{0} = {1} ? {0}.FromJson((string)obj) : {0};", n, isCondition);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            var returnValueTypeAtSingle = typeName;
                                                                            var ss = string.Empty;
                                                                            // Enum members are read as "(Kind)(int)obj". JToken
                                                                            // has an explicit conversion to int but none to an
                                                                            // arbitrary enum.
                                                                            if (m.IsEnum)
                                                                            {
                                                                                ss = "(int)";
                                                                            }

                                                                            if (memberValueConfigures.IsSet)
                                                                            {
                                                                                fromJsonScope.AddFormat("Set{0}({1} ? ({2}){3}obj : {0});", n, isCondition, returnValueTypeAtSingle, ss);
                                                                            }
                                                                            else
                                                                            {
                                                                                fromJsonScope.AddFormat("{0} = {1} ? ({2}){3}obj : {0};", n, isCondition, returnValueTypeAtSingle, ss);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            if (c.ClassConfigs.SupportAccess && memberValueConfigures.IsAccess)
                                                            {
                                                                // The case lines are built with indent + 4 because
                                                                // GenerateAccessGet and GenerateAccessSet insert
                                                                // them as is inside a switch in the generated class.
                                                                GenerateAccessFunctions(ref databaseAccessFunctionContent, n, c.ClassConfigs, memberValueConfigures, indent + 4, isUseSpaceindent, spaceLength);

                                                                accessBuffer.Append(", " + n);
                                                            }

                                                            // Accessor text for each member is appended straight
                                                            // into extraSB while the class block is open, so it
                                                            // lands inside the class. moduleName serves as the
                                                            // event presentName.
                                                            extraSB.Append(GenerateMemberValuesAtExtraType(memberInfoCount - 1, moduleName, m, 2, isUseSpaceindent, spaceLength, eventBuffer));
                                                            typeSB.Append(GenerateMemberValuesAtType(memberInfoCount - 1, isLast, m, 2, isUseSpaceindent, spaceLength, eventBuffer));
                                                        }

                                                        if (c.ClassConfigs.SupportClone)
                                                        {
                                                            cloneScope.Add("return obj;", false);
                                                        }

                                                        if (c.ClassConfigs.SupportJson)
                                                        {
                                                            toJsonScope.AddFormat("writer.WriteEndObject();");
                                                            toJsonScope.AddFormat("return sw.ToString();");
                                                            fromJsonScope.AddFormat("return this;");
                                                        }

                                                        // The resource-data placeholders are replaced here
                                                        // with the trimmed text of their builders.
                                                        extraScope.Buffer.Replace("{IResourceDataSetByJson}", iResourceDataSetByJson.ToString().Trim());
                                                        extraScope.Buffer.Replace("{IResourceDataGetString}", iResourceDataGetString.ToString().Trim());

                                                        if (c.ClassConfigs.SupportAccess == true)
                                                        {
                                                            var eBuffer = new StringBuilder();

                                                            var GetBool = databaseAccessFunctionContent.GetBool.ToString().Trim();
                                                            var SetBool = databaseAccessFunctionContent.SetBool.ToString().Trim();
                                                            var GetEnum = databaseAccessFunctionContent.GetEnum.ToString().Trim();
                                                            var SetEnum = databaseAccessFunctionContent.SetEnum.ToString().Trim();
                                                            var GetFloat = databaseAccessFunctionContent.GetFloat.ToString().Trim();
                                                            var SetFloat = databaseAccessFunctionContent.SetFloat.ToString().Trim();
                                                            var GetInt = databaseAccessFunctionContent.GetInt.ToString().Trim();
                                                            var SetInt = databaseAccessFunctionContent.SetInt.ToString().Trim();
                                                            var GetLong = databaseAccessFunctionContent.GetLong.ToString().Trim();
                                                            var SetLong = databaseAccessFunctionContent.SetLong.ToString().Trim();
                                                            var GetUInt = databaseAccessFunctionContent.GetUInt.ToString().Trim();
                                                            var SetUInt = databaseAccessFunctionContent.SetUInt.ToString().Trim();
                                                            var getObject = databaseAccessFunctionContent.GetObject.ToString().Trim();
                                                            var setObject = databaseAccessFunctionContent.SetObject.ToString().Trim();

                                                            // With IsEditorOnlyAccess, the whole access block
                                                            // goes under UNITY_EDITOR.
                                                            var isEditOnlyAccessKind = c.ClassConfigs.IsEditorOnlyAccess ? "UNITY_EDITOR" : null;
                                                            // The block takes its indent from the open
                                                            // extra-type class, so it lines up with the class
                                                            // body.
                                                            using (var eScope = Scoup.New(eBuffer, extraScope.Deepest.Indent, 0).InitRegion("generate kind access").InitDefine(false, isEditOnlyAccessKind).Init(null))
                                                            {
                                                                eScope.Add(accessBuffer.ToString() + ", End }", false);

                                                                // Each Get method has a typed fallback for kinds
                                                                // with no case: false, Access.None, 0 or null.
                                                                GenerateAccessGet(eScope, "bool", "GetBool", GetBool, "false", indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessSet(eScope, "bool", "SetBool", SetBool, indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessGet(eScope, "System.Enum", "GetEnum", GetEnum, "Access.None", indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessSet(eScope, "System.Enum", "SetEnum", SetEnum, indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessGet(eScope, "float", "GetFloat", GetFloat, "0", indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessSet(eScope, "float", "SetFloat", SetFloat, indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessGet(eScope, "int", "GetInt", GetInt, "0", indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessSet(eScope, "int", "SetInt", SetInt, indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessGet(eScope, "long", "GetLong", GetLong, "0", indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessSet(eScope, "long", "SetLong", SetLong, indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessGet(eScope, "uint", "GetUInt", GetUInt, "0", indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessSet(eScope, "uint", "SetUInt", SetUInt, indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessGet(eScope, "object", "GetObject", getObject, "null", indent + 2, isUseSpaceindent, spaceLength);
                                                                GenerateAccessSet(eScope, "object", "SetObject", setObject, indent + 2, isUseSpaceindent, spaceLength);

                                                                using (var etccScope = Scoup.New(eScope.Deepest).Init("public object GetObjectByIndex(int accessIndex)"))
                                                                {
                                                                    eScope.Add("return GetObject((Access)accessIndex);", false);
                                                                }

                                                                using (var etccScope = Scoup.New(eScope.Deepest).Init("public void SetObjectByIndex(int accessIndex, object rhs)"))
                                                                {
                                                                    eScope.Add("SetObject((Access)accessIndex, rhs);", false);
                                                                }

                                                                // With "enum Access { None, Hp, Mp, End }",
                                                                // AccessBegin returns 1 and AccessEnd returns 3, so
                                                                // a loop from begin to end visits Hp and Mp.
                                                                using (var etccScope = Scoup.New(eScope.Deepest).Init("public int AccessBegin()"))
                                                                {
                                                                    eScope.Add("return (int)Access.None + 1;", false);
                                                                }

                                                                using (var etccScope = Scoup.New(eScope.Deepest).Init("public int AccessEnd()"))
                                                                {
                                                                    eScope.Add("return (int)Access.End;", false);
                                                                }

                                                                // The names are cached in a static field on first
                                                                // use. They include None and End.
                                                                eScope.Add("private static string[] s_AccessNames;", false);
                                                                using (var etccScope = Scoup.New(eScope.Deepest).Init("public string[] AccessNames()"))
                                                                {
                                                                    using (var getNames = Scoup.New(eScope.Deepest).Init("if (s_AccessNames == null)"))
                                                                    {
                                                                        eScope.Add("s_AccessNames = System.Enum.GetNames(typeof(Access));", false);
                                                                    }

                                                                    eScope.Add("return s_AccessNames;", false);
                                                                }
                                                            }

                                                            extraSB.Append(eBuffer.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Replace runs only after all the builder blocks have closed, so each
                            // splice includes its method's full body.
                            extraScope.Buffer.Replace("{Construct}", construct.ToString());
                            extraScope.Buffer.Replace("{Clone}", clone1.ToString());
                            extraScope.Buffer.Replace("{DeepCopy}", deepCopy1.ToString());
                            extraScope.Buffer.Replace("{ToJson}", toJson1.ToString());
                            extraScope.Buffer.Replace("{FromJson}", fromJson1.ToString());
                        }
                    }
                }

                // Single or parent storage types also get a class of the same name in the
                // "<Namespace>.Storage" namespace. It has properties for key, flattened parent,
                // and child values, plus FromInstance and ToInstance methods that copy to and from
                // the T type.
                if (c.ClassConfigs.GetSupportStorage() == ClassConfigs.StorageKind.ParentOrSingle)
                {
                    var tableNamespace = String.Format("{0}.Storage", cConfigs.Namespace);

                    var insertTable = new StringBuilder();

                    var loadTableFromInstance = new StringBuilder();

                    using (var scope1 = Scoup.New(typeSB, indent, 2).InitFormat("namespace {0}", tableNamespace))
                    {
                        using (var extraScope1 = Scoup.New(extraSB, indent, 2).InitFormat("namespace {0}", tableNamespace))
                        {
                            using (var ss = Scoup.New(extraScope1.Deepest).Init(classScopeString))
                            {
                                using (var s = Scoup.New(scope1.Deepest).Init(classScopeString))
                                {
                                    var memberInfoCount = 0;

                                    // The copy methods are spliced in through these placeholders
                                    // once their builders are complete.
                                    extraSB.Append("{FromInstance}\r\n");
                                    extraSB.Append("{ToInstance}\r\n");
                                    // The storage class copies to and from the type of the same
                                    // name in the T namespace.
                                    var tableClassName = string.Format("T.{1}", cConfigs.Namespace, c.Name);
                                    using (var a = Scoup.New(insertTable, 2, 0).InitFormat("public {0} FromInstance({1} rhs)", c.Name, tableClassName))
                                    {
                                        using (var d = Scoup.New(loadTableFromInstance, 2, 0).InitFormat("public void ToInstance({0} lhs)", tableClassName))
                                        {
                                            foreach (var m in c.MemberInfos)
                                            {
                                                memberInfoCount++;
                                                var n = m.Name; // n -> Name

                                                var memberValueConfigures = m.MemberValueConfigs;

                                                if (n == "ClassConfigs")
                                                {
                                                    continue;
                                                }

                                                // 키 생성
                                                if (memberValueConfigures.GetStorageMember() == MemberValueConfigs.StorageMemberKind.Key)
                                                {
                                                    // Key members become the table key, are copied from
                                                    // the instance in FromInstance and back to it in
                                                    // ToInstance.
                                                    scope1.Add(String.Format("[System.ComponentModel.DataAnnotations.Key]"), false);
                                                    scope1.AddFormat("public {0} {1} {{ get; set; }}", m.TypeText, m.Name);

                                                    a.AddFormat("{0} = rhs.{0};", m.Name);
                                                    d.AddFormat("lhs.Set{0}({0});", m.Name);
                                                }
                                                else if (memberValueConfigures.GetStorageMember() == MemberValueConfigs.StorageMemberKind.Value)
                                                {
                                                    scope1.Add("구현 예정", false);
                                                }
                                                else if (memberValueConfigures.GetStorageMember() == MemberValueConfigs.StorageMemberKind.Parent)
                                                {
                                                    // A Parent member is flattened. Its element type is
                                                    // found through FindInfo with "@" plus its core
                                                    // name, and each of its fields becomes one storage
                                                    // property per array slot.
                                                    var parentName2 = m.Parent.Parent.GetCoreName(m.FieldNameWithoutArraySuffix);

                                                    var ccc = (TypesInfo)m.Parent.FindInfo("@" + parentName2);

                                                    // With ArrayLengthType, end is the kind's value
                                                    // count plus one for None, replacing ArrayEnd. A
                                                    // kind with None and three values gives end 4.
                                                    var begin = m.ArrayBegin;
                                                    var end = m.ArrayEnd;
                                                    if (m.ArrayLengthType != null)
                                                    {
                                                        var count = m.ArrayLengthType.KindConfigs.Values.Count;
                                                        count = m.ArrayLengthType.KindConfigs.SupportNone ? (count + 1) : count;
                                                        end = count.ToString();
                                                    }

                                                    // Both bounds must be integer text; int.Parse throws
                                                    // FormatException on anything else, including an
                                                    // empty string.
                                                    var b = int.Parse(begin);
                                                    var e = int.Parse(end);
                                                    var arg = string.Empty;
                                                    if (m.ArrayLengthType != null)
                                                    {
                                                        arg = string.Format("({0})", m.ArrayLengthType.GetTypeNameWithoutDuplicate(m.TypePrefixName));
                                                    }
                                                    for (int i = b; i < e; i++)
                                                    {
                                                        // ToInstance handles each slot in its own "// i"
                                                        // block: it reads the element, sets its fields from
                                                        // the flattened properties, and writes it back.
                                                        using (var ssss = Scoup.New(d.Deepest).InitFormat("// {0}", i))
                                                        {
                                                            d.AddFormat("var val = lhs.Get{0}({1}{2});", m.MemberdNameWithoutArrayOrListSuffix, arg, i);

                                                            for (int j = 0; j < ccc.MemberInfos.Count; j++)
                                                            {
                                                                var parent = ccc.MemberInfos[j];

                                                                if (String.IsNullOrEmpty(parent.ArrayBegin))
                                                                {
                                                                    // Slot 0 of a field Hp gives the property Hp_0. For
                                                                    // a member with slots 0 and 1, that field gives Hp_0
                                                                    // and Hp_1.
                                                                    scope1.AddFormat("public {0} {1}_{2} {{ get; set; }}", parent.TypeText, parent.Name, i);
                                                                    a.AddFormat("{0}_{1} = rhs.Get{2}({3}{1}).{0};", parent.Name, i, m.MemberdNameWithoutArrayOrListSuffix, arg);
                                                                    d.AddFormat("val.Set{0}({1}_{2});", parent.Name, parent.Name, i);
                                                                }
                                                                else
                                                                {
                                                                    var sBegin = "0";
                                                                    var sEnd = "0";
                                                                    var sBeginValue = 0;
                                                                    var sEndValue = 0;
                                                                    var setArg = string.Empty;
                                                                    if (parent.ArrayLengthType == null)
                                                                    {
                                                                        sEnd = parent.ArrayEnd;
                                                                    }
                                                                    else
                                                                    {
                                                                        // A nested kind-indexed field runs from 1 (with
                                                                        // None) or 0 to its value count plus that start. It
                                                                        // gets one property per pair, such as Stat_0_0 to
                                                                        // Stat_1_2 for two outer and three inner slots.
                                                                        sBegin = (parent.ArrayLengthType.KindConfigs.SupportNone ? 1 : 0).ToString();
                                                                        sEnd = (parent.ArrayLengthType.KindConfigs.Values.Count + int.Parse(sBegin)).ToString();

                                                                        setArg = string.Format("({0})", parent.ArrayLengthType.GetTypeNameWithoutDuplicate(parent.TypePrefixName));
                                                                    }

                                                                    sBeginValue = int.Parse(sBegin);
                                                                    sEndValue = int.Parse(sEnd);

                                                                    for (int k = sBeginValue; k < sEndValue; k++)
                                                                    {
                                                                        scope1.AddFormat("public {0} {1}_{2}_{3} {{ get; set; }}", parent.TypeText, parent.Name, i, k);
                                                                        a.AddFormat("{0}_{1}_{2} = rhs.Get{3}({4}{1}).Get{5}({6}{2});", parent.Name, i, k, m.MemberdNameWithoutArrayOrListSuffix, arg, parent.MemberdNameWithoutArrayOrListSuffix, setArg);

                                                                        d.AddFormat("val.Set{5}({4}{2}, {0}_{1}_{2});", parent.Name, i, k, m.MemberdNameWithoutArrayOrListSuffix, setArg, parent.MemberdNameWithoutArrayOrListSuffix);
                                                                    }
                                                                }
                                                            }

                                                            // Writing val back matters when the element is a
                                                            // struct, because val is then a copy and setting its
                                                            // fields alone would not change the instance.
                                                            d.AddFormat("lhs.Set{0}({1}{2}, val);", m.MemberdNameWithoutArrayOrListSuffix, arg, i);
                                                        }
                                                    }
                                                }
                                                else if (memberValueConfigures.GetStorageMember() == MemberValueConfigs.StorageMemberKind.ChildValue)
                                                {
                                                    // Child values only get a property, with no copy
                                                    // lines in FromInstance or ToInstance.
                                                    scope1.AddFormat("public {0} {1} {{ get; set; }}", m.TypeText, m.Name);
                                                }
                                            }

                                            // FromInstance returns the storage object itself, so
                                            // the call can be chained.
                                            a.Add("return this;", false);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The placeholders are replaced after every storage block has closed.
                    extraSB.Replace("{FromInstance}", insertTable.ToString());
                    extraSB.Replace("{ToInstance}", loadTableFromInstance.ToString());
                }


                z += 1;
            }

            // packets
            if (packetList.Count > 0)
            {
                // All packet types from this file are emitted together in one TORTEVIO.Packet.T
                // namespace.
                using (var namespaceScope = Scoup.New(packetTypeSB, indent, 2).InitRegion("generate packet types").InitFormat("namespace {0}", "TORTEVIO.Packet.T"))
                {
                    foreach (var type in packetList) // 개별 타입을 수행
                    {
                        var typeName = type.Name;
                        var cConfigs = type.ClassConfigs;

                        var classString = String.Format("public sealed class {0} : P.IPacket", typeName);

                        using (var classScope = Scoup.New(namespaceScope.Deepest).InitFormat(classString))
                        {
                            var packetPart = new StringBuilder();
                            var responsePart = new StringBuilder();

                            // Every packet class has one static Req instance, shared by all its
                            // objects and by GetFromPool.
                            namespaceScope.AddFormat("private static Req gReq = new Req();");

                            // The constructor passes the packet's P.Packet value to the base and
                            // points IReqData at the shared Req.
                            using (var constructor = Scoup.New(namespaceScope.Deepest).InitFormat("public {0}() : base(P.Packet.{0})", typeName))
                            {
                                namespaceScope.AddFormat("IReqData = gReq;");
                            }

                            // The [Req] and [Res] placeholders mark where the nested Req and Res
                            // classes are spliced once they are built.
                            namespaceScope.AddFormat("[Req]");
                            namespaceScope.AddFormat("[Res]");

                            using (var req = Scoup.New(packetPart, 2, 0).InitFormat("public sealed class Req : P.IReq"))
                            {
                                foreach (var m in type.MemberInfos)
                                {
                                    var n = m.Name;
                                    var mInfo = m.MemberValueConfigs;

                                    // Members with IsReq become Req fields, and all other members
                                    // become Res fields, so each member lands in exactly one of
                                    // the two.
                                    if (!mInfo.IsReq)
                                    {
                                        continue;
                                    }

                                    var typeName2 = TORTEVIO.Text.Act.RemoveDuplicateAtStart(m.TypeText, cConfigs.Namespace);

                                    req.AddFormat("public {0} {1};", typeName2, m.Name);
                                }

                                using (var r = Scoup.New(req.Deepest).InitFormat("public Req() : base(P.Packet.{0})", typeName))
                                {
                                }

                                // The generated ParseRes calls Bs.Json.ToObject<Res>, and any
                                // exception becomes a null result instead of propagating.
                                using (var r = Scoup.New(req.Deepest).InitFormat("public override P.IRes ParseRes(string text)"))
                                {
                                    using (var rrr = Scoup.New(req.Deepest).InitFormat("try"))
                                    {
                                        req.AddFormat("return Bs.Json.ToObject<Res>(text);;");
                                    }

                                    using (var rrr = Scoup.New(req.Deepest).InitFormat("catch (System.Exception)"))
                                    {
                                        req.AddFormat("return null;");
                                    }
                                }

                                var x = new StringBuilder();
                                foreach (var m in type.MemberInfos)
                                {
                                    var n = m.Name;
                                    var mInfo = m.MemberValueConfigs;

                                    if (!mInfo.IsReq)
                                    {
                                        continue;
                                    }

                                    var typeName2 = TORTEVIO.Text.Act.RemoveDuplicateAtStart(m.TypeText, cConfigs.Namespace);

                                    x.AppendFormat("{0} {1}, ", typeName2, m.Name);
                                }
                                var xx = x.ToString();
                                // The trailing ", " is cut: "int id, string name, " becomes "int
                                // id, string name". With no Req members the string stays empty and
                                // the method takes no arguments.
                                xx = xx.Length > 2 ? xx.Substring(0, xx.Length - 2) : xx;
                                using (var f = Scoup.New(req.Deepest).InitFormat("public static Req GetFromPool({0})", xx))
                                {
                                    foreach (var m in type.MemberInfos)
                                    {
                                        var n = m.Name;
                                        var mInfo = m.MemberValueConfigs;

                                        if (!mInfo.IsReq)
                                        {
                                            continue;
                                        }

                                        // GetFromPool writes its arguments into the shared gReq
                                        // and returns it, so every call returns the same object
                                        // holding the latest values.
                                        req.AddFormat("gReq.{0} = {0};", m.Name);
                                    }

                                    req.AddFormat("return gReq;");
                                }

                                using (var f = Scoup.New(req.Deepest).InitFormat("public override void WorkAtLocal(P.ResCallback callback)"))
                                {
                                    req.AddFormat("// Todo");
                                }
                            }

                            using (var res = Scoup.New(responsePart, 2, 0).InitFormat("public sealed class Res : P.IRes"))
                            {
                                foreach (var m in type.MemberInfos)
                                {
                                    var n = m.Name;
                                    var mInfo = m.MemberValueConfigs;

                                    if (mInfo.IsReq)
                                    {
                                        continue;
                                    }

                                    var typeName2 = TORTEVIO.Text.Act.RemoveDuplicateAtStart(m.TypeText, cConfigs.Namespace);
                                    res.AddFormat("public {0} {1};", typeName2, m.Name);
                                }

                                using (var r = Scoup.New(res.Deepest).InitFormat("public Res() : base(P.Packet.{0}, null)", typeName))
                                {
                                }

                                // Res has two constructors: one with no server data, which passes
                                // null, and one that passes a JObject.
                                using (var r = Scoup.New(res.Deepest).InitFormat("public Res(Newtonsoft.Json.Linq.JObject serverUd) : base(P.Packet.{0}, serverUd)", typeName))
                                {
                                }
                            }

                            // Replace covers the whole buffer, but each earlier packet's
                            // placeholders are already gone, so only this packet's are filled.
                            // TrimStart with an empty array removes leading white space.
                            packetTypeSB.Replace("[Req]", packetPart.ToString().TrimStart(new char[] { }));
                            packetTypeSB.Replace("[Res]", responsePart.ToString().TrimStart(new char[] { }));
                        }
                    }
                }
            }

            result.NormalCode = typeSB.ToString().TrimEnd(new char[] { });
            result.ExtraCode = extraSB.ToString().TrimEnd(new char[] { });
            result.PacketTypesCode = packetTypeSB.ToString().TrimEnd(new char[] { });
            result.PacketControlCode = packetControlSB.ToString().TrimEnd(new char[] { });
            result.PacketLogicCode = packetLogicSB.ToString().TrimEnd(new char[] { });

            // Every place where an #endif is followed at once by #if UNITY_EDITOR is removed, so
            // the two conditional regions at that join become one region under the earlier #if.
            result.NormalCode = result.NormalCode.Replace("#endif\r\n#if UNITY_EDITOR\r\n", string.Empty);

            // isSIClass comes from the file-level ClassConfigs, not from any single type's.
            isSIClass = fileInfo.ClassConfigs.IsSIClass;
            return result;
        }

        /// <summary>
        /// Builds AllInfos.Instance from the source JSON files and must run before GenerateCode.
        /// For each file it resolves the output paths, decides which outputs are stale, layers the
        /// settings, and records its kinds, types and members. Any required key that is missing
        /// throws CodeGeneratorException.
        /// </summary>
        public static void CollectGenerationAllInfo(string projectName, DateTime projectLastWriteTime, List<string> srcPaths, AllConfigures projectAllConfigures)
        {
            // AllInfos.Instance is replaced on every call, so nothing from a previous run is kept.
            AllInfos.Instance = new AllInfos();

            for (int i = 0; i < srcPaths.Count; i++)
            {
                // Backslashes are turned into '/' before the path is used, so the same file always
                // gives the same path text.
                var srcPath = srcPaths[i].Replace("\\", "/");

                var generateFilePaths = MakeGenerateFilePaths(srcPath, projectName, projectAllConfigures.PathConfigs);

                var srcLastWriteTime = File.GetLastWriteTimeUtc(srcPath);
                // A source not newer than the project is stamped with the current time. Its
                // outputs, stamped with the older source time, then differ from it and are
                // regenerated.
                if (srcLastWriteTime <= projectLastWriteTime)
                {
                    var currentTime = DateTime.UtcNow;
                    File.SetLastWriteTimeUtc(srcPath, currentTime);
                    srcLastWriteTime = currentTime;
                }

                // Returns true when an output needs regenerating. That is always the case under a
                // debugger, or when the output's time is not after the project time, or when it
                // differs from the source's time. A missing file reads as 1601-01-01 UTC, so it
                // counts as stale.
                Func<string, bool> check = (checkPath) =>
                {
                    if (System.Diagnostics.Debugger.IsAttached == true)
                    {
                        return true;
                    }

                    var fileLastWriteTime = File.GetLastWriteTimeUtc(checkPath);
                    if (fileLastWriteTime <= projectLastWriteTime)
                    {
                        return true;
                    }
                    else if (fileLastWriteTime != srcLastWriteTime)
                    {
                        return true;
                    }

                    return false;
                };

                var s1 = TORTEVIO.IO.F.ReadText(srcPath);
                var jobject = TORTEVIO.Json.F.Parse(s1);

                var classConfigure = new ClassConfigs();
                var memberValueConfigures = new MemberValueConfigs();
                var kindConfigures = new KindConfigs();
                // Each of the three settings objects is first filled from the project-wide
                // settings with AssignMemberValues, then from this file's Configs block in
                // AssignConfigure.
                TORTEVIO.Reflection.F.AssignMemberValues(classConfigure, projectAllConfigures.ClassConfigs);
                TORTEVIO.Reflection.F.AssignMemberValues(memberValueConfigures, projectAllConfigures.MemberValueConfigs);
                TORTEVIO.Reflection.F.AssignMemberValues(kindConfigures, projectAllConfigures.KindConfigs);

                // Every source file must have a top-level "Configs" key.
                var configures = jobject["Configs"];
                if (configures == null)
                {
                    throw new CodeGeneratorException(string.Format("{0} Key {1}가 없다.", ColorsExtension.Red("Error").Bold(), ColorsExtension.Yellow("Configures")))
                    {
                        File = srcPath,
                    };
                }

                // Configs must contain a ClassConfigs, a MemberValueConfigs and a KindConfigs
                // child, each checked and applied in turn.
                AssignConfigure(configures, typeof(ClassConfigs), classConfigure, srcPath);
                AssignConfigure(configures, typeof(MemberValueConfigs), memberValueConfigures, srcPath);
                AssignConfigure(configures, typeof(KindConfigs), kindConfigures, srcPath);

                // FileInfo here is the generator's own type. The System.IO one is named in full
                // where it is used.
                var fileInfo = new FileInfo(srcPath)
                {
                    ClassConfigs = classConfigure,
                    MemberValueConfigs = memberValueConfigures,
                    KindConfigs = kindConfigures,
                    GenerateFilePaths = generateFilePaths,
                    NeedGenerationKindsFile = check(generateFilePaths.KindsAutoGenPath),
                    NeedGenerationTypeFile = check(generateFilePaths.TypesAutoGenPath),
                    NeedGenerationExtraTypesFile = check(generateFilePaths.ExtraTypesAutoGenPath),
                    SrcLastWriteTime = srcLastWriteTime,
                };
                // The entry is added before Kinds and Types are read. If a later check throws, the
                // entry stays in AllInfos.Instance with whatever kinds and types it already holds.
                AllInfos.Instance.FileInfos.Add(fileInfo);


                // Kinds
                var kinds = jobject["Kinds"] as JObject;
                // "Kinds" is required and must be a JSON object, even if it is empty.
                if (kinds == null)
                {
                    throw new CodeGeneratorException(string.Format("{0} Key {1}가 없다.", ColorsExtension.Red("Error").Bold(), ColorsExtension.Yellow("Kinds")))
                    {
                        File = srcPath,
                    };
                }

                // The kinds object is passed to Sort before it is walked, so KindsInfos follow the
                // order that call leaves.
                TORTEVIO.Json.F.Sort(kinds);

                foreach (var kind1 in kinds)
                {
                    var kindJObject = kind1.Value as JObject;


                    // Each kind's settings start from the file-level KindConfigs and then take the
                    // kind's own JSON, so values set in the kind's JSON are applied last.
                    var kindConfigure1 = new KindConfigs();
                    TORTEVIO.Reflection.F.AssignMemberValues(kindConfigure1, fileInfo.KindConfigs);
                    TORTEVIO.Reflection.F.AssignMemberValuesByJsonObject(kindConfigure1, kindJObject);

                    var kindsInfo = new KindsInfo(kind1.Key)
                    {
                        Parent = fileInfo,

                        ClassConfigs = fileInfo.ClassConfigs,

                        KindConfigs = kindConfigure1,
                    };

                    fileInfo.KindsInfos.Add(kindsInfo);
                }

                // Types
                var types = jobject["Types"] as JObject;
                // "Types" is required and must be a JSON object.
                if (types == null)
                {
                    throw new CodeGeneratorException(string.Format("{0} Key {1}가 없다.", ColorsExtension.Red("Error").Bold(), ColorsExtension.Yellow("Types")))
                    {
                        File = srcPath,
                    };
                }

                TORTEVIO.Json.F.Sort(types);

                foreach (var type in types)
                {
                    var typeName = type.Key;
                    var typeJObject = type.Value as JObject;

                    // Every type needs its own ClassConfigs object, even if it is empty.
                    var classConfigurations = typeJObject["ClassConfigs"] as JObject;
                    if (classConfigurations == null)
                    {
                        throw new CodeGeneratorException(string.Format("{0} Key {1} --> {2}가 없다.", ColorsExtension.Red("Error").Bold()
                            , ColorsExtension.Yellow(typeName), ColorsExtension.Yellow("ClassConfigs"))


                        )
                        {
                            File = srcPath,
                        };
                    }

                    // Type settings start from the file-level ClassConfigs and then take the
                    // type's own block, so the type's values are applied last.
                    var classConfigure1 = new ClassConfigs();
                    TORTEVIO.Reflection.F.AssignMemberValues(classConfigure1, fileInfo.ClassConfigs);
                    TORTEVIO.Reflection.F.AssignMemberValuesByJsonObject(classConfigure1, classConfigurations);

                    var typesInfo = new TypesInfo(type.Key)
                    {
                        Parent = fileInfo,

                        ClassConfigs = classConfigure1,
                    };

                    fileInfo.TypesInfos.Add(typesInfo);

                    var memberInfoCount = 0;
                    // The type's keys are its members. The ClassConfigs key is counted and then
                    // skipped.
                    foreach (var member in typeJObject)
                    {
                        memberInfoCount += 1;

                        var memberName = member.Key;
                        var memberValue = member.Value;

                        if (memberName == "ClassConfigs")
                        {
                            continue;
                        }

                        // Member settings start from the file-level MemberValueConfigs and then
                        // take the member's own JSON.
                        var mvc = new MemberValueConfigs();
                        TORTEVIO.Reflection.F.AssignMemberValues(mvc, fileInfo.MemberValueConfigs);
                        TORTEVIO.Reflection.F.AssignMemberValuesByJsonObject(mvc, memberValue);

                        // A member cannot be both a flag and an enum, because the flag form is
                        // stored as UInt32 while the enum form is read through an int cast.
                        if (mvc.IsEnum && mvc.IsFlag)
                        {
                            throw new CodeGeneratorException(string.Format("{0} {1}는 IsFlag와 IsEnum 모두 true로 했다. 둘 중 하나만 true여야 한다.", ColorsExtension.Red("Error").Bold(), memberName))
                            {
                                File = srcPath,
                            };
                        }

                        // Arrays and lists get a suffix on their stored name: key "Slot" with
                        // ArrayLengthOrType set becomes "SlotArray". A list array gets
                        // "SlotArrayList". The generated accessors use
                        // MemberdNameWithoutArrayOrListSuffix instead.
                        if (!String.IsNullOrEmpty(mvc.ArrayLengthOrType))
                        {
                            memberName += "Array";
                        }

                        if (mvc.IsList)
                        {
                            memberName += "List";
                        }

                        // Each member shares its type's ClassConfigs object, so any change to that
                        // object is seen by every member of the type.
                        typesInfo.MemberInfos.Add(new MemberInfo(memberName)
                        {
                            Parent = typesInfo,

                            MemberValueConfigs = mvc,
                            ClassConfigs = typesInfo.ClassConfigs,
                        });
                    }
                }
            }
        }
    }
}
