/*
 * Holds the in-memory model the generator works from. A source file is modeled as a FileInfo
 * holding lists of TypesInfo and KindsInfo entries, and each TypesInfo holds MemberInfo entries.
 * Most derived strings are computed on first read and then cached in fields, so the config fields
 * must be assigned before those properties are touched. Members refer to kinds or types through
 * "@" references, which TypesInfo.FindInfo resolves by searching the files registered in the
 * shared AllInfos.Instance. Malformed references and invalid lengths raise a
 * CodeGeneratorException carrying the source file's path.
 */
#region auto generate : 20150514_041708 : GoSnakeAi.Monsters
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using TORTEVIO;
using TORTEVIO.Gen.T;
using TORTEVIO.Generation.T;
using TORTEVIO.Colors;
using TORTEVIO.Types;
using TORTEVIO.Text;

namespace TORTEVIO.Generation
{
    /// <summary>
    /// Describes one member of a TypesInfo. Parent, ClassConfigs and MemberValueConfigs are public
    /// fields set after construction, and the lazy properties below read them.
    /// </summary>
    public class MemberInfo
    {
        public TypesInfo Parent;
        public ClassConfigs ClassConfigs;
        public MemberValueConfigs MemberValueConfigs;
        string _name;

        public MemberInfo(string name)
        {
            _name = name;
        }

        public string Name { get { return _name; } }

        public string _typeName;
        /// <summary>
        /// Built as "{Namespace}.T.{Name}": for example, namespace Game and name Hp give Game.T.Hp.
        /// The first read fixes the value, so a later change to ClassConfigs is not seen.
        /// </summary>
        public string TypeName
        {
            get
            {
                if (_typeName == null)
                {
                    _typeName = string.Format("{0}.T.{1}", ClassConfigs.Namespace, Name);
                }
                return _typeName;
            }
        }

        /// <summary>
        /// Unlike TypeText, this recomputes on every call. The configured type is mapped by
        /// Types.F.GetCodeGenerateType, and flag members are forced to System.UInt32 whatever their
        /// type. The result is then passed through RemoveDuplicateAtStart with the caller's text.
        /// </summary>
        public string GetCodeGenerateType(string duplicatedCheck)
        {
            string generateType = Types.F.GetCodeGenerateType(MemberValueConfigs.Type);
            generateType = MemberValueConfigs.IsFlag ? "System.UInt32" : generateType;
            generateType = generateType.RemoveDuplicateAtStart(duplicatedCheck);
            return generateType;
        }

        public string _typePrefixName;
        /// <summary>
        /// The same namespace prefix as TypeName but without the member name, for example Game.T;
        /// it is cached after the first read.
        /// </summary>
        public string TypePrefixName
        {
            get
            {
                if (_typePrefixName == null)
                {
                    _typePrefixName = string.Format("{0}.T", ClassConfigs.Namespace);
                }
                return _typePrefixName;
            }
        }

        public KindsInfo _arrayLengthType;
        /// <summary>
        /// Resolves the array length setting. An "@" reference must name a kind, and the result is
        /// cached. A plain number is only checked and leaves the result null. Null or empty
        /// settings also give null. Numeric settings are re-parsed on every read, since nothing is
        /// cached for them.
        /// </summary>
        public KindsInfo ArrayLengthType
        {
            get
            {
                if (_arrayLengthType == null && !string.IsNullOrEmpty(MemberValueConfigs.ArrayLengthOrType))
                {
                    if (MemberValueConfigs.ArrayLengthOrType.StartsWith("@"))
                    {
                        // FindInfo throws if the reference is malformed or cannot be found. A
                        // reference that resolves to a Types entry comes back null from the cast
                        // and is rejected here.
                        var result = Parent.FindInfo(MemberValueConfigs.ArrayLengthOrType) as KindsInfo;
                        if (result == null)
                        {
                            throw new CodeGeneratorException(string.Format("{0} {1} --> {2}에서 타입 {3}은 Kind 타입이 아니다", "Error".Red().Bold(), Parent.Parent.FileCoreName.Yellow(), Name, MemberValueConfigs.ArrayLengthOrType)) { File = Parent.FullName };
                        }
                        _arrayLengthType = result;
                    }
                    else
                    {
                        // The parsed value is discarded here; GetArrayEnd parses the setting again
                        // to produce its end text.
                        int lengthResult;
                        var intResult = int.TryParse(MemberValueConfigs.ArrayLengthOrType, out lengthResult);
                        if (!intResult)
                        {
                            throw new CodeGeneratorException(string.Format("{0} {1} --> {2}에서 타입 {3}은 숫자가 아니다.", "Error".Red().Bold(), Parent.Parent.FileCoreName.Yellow(), Name, MemberValueConfigs.ArrayLengthOrType)) { File = Parent.FullName };
                        }
                    }
                }
                return _arrayLengthType;
            }
        }

        private string _fieldName;
        public string FieldName
        {
            get
            {
                if (_fieldName == null)
                {
                    // The naming rule is delegated to the configs, and the result is cached.
                    _fieldName = MemberValueConfigs.GetFieldNameInner(Name);
                }
                return _fieldName;
            }
        }

        public bool IsList { get { return MemberValueConfigs.IsList; } }
        public bool IsEnum { get { return MemberValueConfigs.IsEnum; } }

        private bool _listBegin;
        private string _arrayBegin;
        /// <summary>
        /// The first array index as text: "1" when the length kind's SupportNone is set, otherwise
        /// "0"; numeric lengths also give "0". Because this reads ArrayLengthType, an invalid
        /// length setting throws from here as well. With no length setting the result stays null.
        /// </summary>
        public string ArrayBegin
        {
            get
            {
                if (_arrayBegin == null && !string.IsNullOrEmpty(MemberValueConfigs.ArrayLengthOrType))
                {
                    if (ArrayLengthType != null)
                    {
                        _arrayBegin = ArrayLengthType.KindConfigs.SupportNone ? "1" : "0";
                    }
                    else
                    {
                        _arrayBegin = "0";
                    }
                }
                return _arrayBegin;
            }
        }

        private string _arrayEnd;
        /// <summary>
        /// Cached form of GetArrayEnd called with an empty check text; it stays null when no length
        /// is configured.
        /// </summary>
        public string ArrayEnd
        {
            get
            {
                if (_arrayEnd == null && !string.IsNullOrEmpty(MemberValueConfigs.ArrayLengthOrType))
                {
                    _arrayEnd = GetArrayEnd(string.Empty);
                }
                return _arrayEnd;
            }
        }

        /// <summary>
        /// Produces the array end as code text. For a kind whose configs set SupportEnd, it emits a
        /// cast such as "(int)Game.K.Color.End". Otherwise it writes KindsInfo.End as a literal:
        /// for example, three values plus None give "4". A numeric setting such as "8" is returned
        /// as "8", and a non-numeric one throws.
        /// </summary>
        public string GetArrayEnd(string duplicatedCheck)
        {
            string arrayEnd = null;
            if (arrayEnd == null && !string.IsNullOrEmpty(MemberValueConfigs.ArrayLengthOrType))
            {
                if (MemberValueConfigs.ArrayLengthOrType.StartsWith("@"))
                {
                    arrayEnd = ArrayLengthType.KindConfigs.SupportEnd ? string.Format("(int){0}.End", ArrayLengthType.GetTypeNameWithoutDuplicate(duplicatedCheck).RemoveDuplicateAtStart(duplicatedCheck)) : ArrayLengthType.End.ToString();
                }
                else 
                {
                    int lengthResult;
                    var intResult = int.TryParse(MemberValueConfigs.ArrayLengthOrType, out lengthResult);
                    if (!intResult)
                    {
                        throw new CodeGeneratorException(string.Format("{0} {1} --> {2}에서 타입 {3}은 숫자가 아니다.", "Error".Red().Bold(), Parent.Parent.FileCoreName.Yellow(), Name, MemberValueConfigs.ArrayLengthOrType)) { File = Parent.FullName };
                    }
                    arrayEnd = lengthResult.ToString();
                }
            }
            return arrayEnd;
        }

        private string _typeText;
        /// <summary>
        /// Cached form of the same mapping GetCodeGenerateType performs, but without any prefix
        /// stripping. GetTypeText applies RemoveDuplicateAtStart to this cached text on each call.
        /// </summary>
        public string TypeText
        {
            get
            {
                if (_typeText == null)
                {
                    string typeText = Types.F.GetCodeGenerateType(MemberValueConfigs.Type);
                    _typeText = MemberValueConfigs.IsFlag ? "System.UInt32" : typeText;
                }
                return _typeText;
            }
        }

        public string GetTypeText(string duplicatedCheck)
        {
            string typeText = TypeText.RemoveDuplicateAtStart(duplicatedCheck);
            return typeText;
        }

        private string _fieldNameWithoutArraySuffix;
        /// <summary>
        /// Both suffix-free names below come from the configs and are cached on first read.
        /// </summary>
        public string FieldNameWithoutArraySuffix
        {
            get
            {
                if (_fieldNameWithoutArraySuffix == null)
                {
                    _fieldNameWithoutArraySuffix = MemberValueConfigs.GetFieldNameWithoutArraySuffixInner(Name);
                }
                return _fieldNameWithoutArraySuffix;
            }
        }

        private string _memberdNameWithoutArraySuffix;
        public string MemberdNameWithoutArrayOrListSuffix
        {
            get
            {
                if (_memberdNameWithoutArraySuffix == null)
                {
                    _memberdNameWithoutArraySuffix = MemberValueConfigs.GetMemberdNameWithoutArrayOrListSuffixInner(Name);
                }
                return _memberdNameWithoutArraySuffix;
            }
        }

        /// <summary>
        /// Error doubles as the not-yet-computed marker. If GetAccessType itself returns Error, the
        /// lookup runs again on every read.
        /// </summary>
        MemberValueConfigs.AccessType _accessType = MemberValueConfigs.AccessType.Error;
        public MemberValueConfigs.AccessType AccessType
        {
            get
            {
                if (_accessType == MemberValueConfigs.AccessType.Error)
                {
                    _accessType = Types.F.GetAccessType(MemberValueConfigs.Type, MemberValueConfigs.IsFlag, MemberValueConfigs.IsEnum);
                }

                return _accessType;
            }
        }
    }


    /// <summary>
    /// One generated type within a source file; it holds the type's members and resolves "@"
    /// references on their behalf.
    /// </summary>
    public class TypesInfo : IInfos
    {
        string _name;
        public string _fullName;

        public TypesInfo(string name)
        {
            _name = name;
        }

        public List<MemberInfo> MemberInfos = new List<MemberInfo>();
        
        public string Name { get { return _name; } }
        /// <summary>
        /// _fullName is public, so it can be set from outside. When nothing has set it, FullName
        /// falls back to the plain name and caches that.
        /// </summary>
        public string FullName
        {
            get
            {
                if (_fullName == null)
                {
                    _fullName = _name;
                }
                return _fullName;
            }
        }

        /// <summary>
        /// Parent supplies the file core name and path that go into error messages.
        /// </summary>
        public FileInfo Parent;
        public ClassConfigs ClassConfigs;
        public IInfos FindInfo(string text)
        {
            bool isValidate = true;
            if (!text.StartsWith("@"))
            {
                isValidate = false;
            }
            var split = text.Split(new char[] { '@', '.' }).Where(v => !string.IsNullOrEmpty(v)).ToList();

            if (split.Count == 4)
            {
                if (split[2] != "Kinds" && split[2] != "Types")
                {
                    isValidate = false;
                }
            }
            else
            {
                isValidate = false;
            }

            // Malformed references throw here, before AllInfos.Instance is touched.
            if (!isValidate)
            {
                throw new CodeGeneratorException(string.Format("{0} {1} --> {2}에서 찾는 타입 {3}을 잘못된 타입니다.", "Error".Red().Bold(), Parent.FileCoreName.Yellow(), Name, text)){ File = Parent.FullName };
            }

            var foldernName = string.Format("{0}/{1}", split[0], split[1]);
            FileInfo fileInfo = null;
            // AllInfos.Instance must be assigned and filled before any lookup. Only the first file
            // whose FileCoreName equals the key is searched.
            for (int i = 0; i < AllInfos.Instance.FileInfos.Count; i++)
            {
                var file = AllInfos.Instance.FileInfos[i];
                if (file.FileCoreName == foldernName)
                {
                    fileInfo = file;
                    break;
                }
            }

            if (fileInfo != null)
            {
                if (split[2] == "Kinds")
                {
                    // Names are compared exactly, and the first match is returned.
                    for (int i = 0, max = fileInfo.KindsInfos.Count; i < max; i++)
                    {
                        if (fileInfo.KindsInfos[i].Name == split[3])
                        {
                            return fileInfo.KindsInfos[i];
                        }
                    }
                }
                if (split[2] == "Types")
                {
                    for (int i = 0, max = fileInfo.TypesInfos.Count; i < max; i++)
                    {
                        if (fileInfo.TypesInfos[i].Name == split[3])
                        {
                            return fileInfo.TypesInfos[i];
                        }
                    }
                }
            }

            // Reached when no file has the key, or when the named entry is absent from the matched
            // file.
            throw new CodeGeneratorException(string.Format("{0} {1} --> {2}에서 찾는 타입 {3}을 찾을 수 없다", "Error".Red().Bold(), Parent.FileCoreName.Yellow(), Name, text)){File = Parent.FullName};
        }
    }
    
    /// <summary>
    /// A kind declared in a source file; its index range and names are derived from KindConfigs and
    /// ClassConfigs.
    /// </summary>
    public class KindsInfo : IInfos
    {
        public FileInfo Parent;
        public ClassConfigs ClassConfigs;
        public KindConfigs KindConfigs;
        private int _begin;
        private int _end;
        string _name;
        public string _typeName;
        public string _typePrefixName;


        public KindsInfo(string name)
        {
            _name = name;
        }

        /// <summary>
        /// 1 when SupportNone is set, otherwise 0. Because 0 also marks the cache as empty, the 0
        /// case is recomputed on every read.
        /// </summary>
        public int Begin
        {
            get
            {
                if (_begin == 0)
                {
                    _begin = KindConfigs.SupportNone ? 1 : 0;
                }
                return _begin;
            }
        }

        /// <summary>
        /// Values.Count plus one when SupportNone is set: for example, three values with
        /// SupportNone give 4. A result of 0 is never cached, so it is recomputed on each read.
        /// </summary>
        public int End
        {
            get
            {
                if (_end == 0)
                {
                    _end = KindConfigs.Values.Count + (KindConfigs.SupportNone ? 1 : 0);
                }
                return _end;
            }
        }

        public string Name { get { return _name; } }

        /// <summary>
        /// Built as "{Namespace}.K.{Name}", the kind counterpart of MemberInfo.TypeName;
        /// TypePrefixName below is the same text without the name.
        /// </summary>
        public string TypeName
        {
            get
            {
                if (_typeName == null)
                {
                    _typeName = string.Format("{0}.K.{1}", ClassConfigs.Namespace, Name);
                }
                return _typeName;
            }
        }


        public string TypePrefixName
        {
            get
            {
                if (_typePrefixName == null)
                {
                    _typePrefixName = string.Format("{0}.K", ClassConfigs.Namespace);
                }
                return _typePrefixName;
            }
        }

        /// <summary>
        /// GetTypeName and GetTypeNameWithoutDuplicate both return TypeName after
        /// RemoveDuplicateAtStart with the given text.
        /// </summary>
        public string GetTypeName(string duplicatedCheck)
        {
            string typeName = TypeName;
            typeName = typeName.RemoveDuplicateAtStart(duplicatedCheck);
            return typeName;
        }

        public string GetTypeNameWithoutDuplicate(string frontCheckText)
        {
            string typeName = TypeName.RemoveDuplicateAtStart(frontCheckText);
            return typeName;
        }
    }

    /// <summary>
    /// One source file: it holds the types and kinds read from it, its generation flags and
    /// configs, and the path used for lookups and error reports.
    /// </summary>
    public class FileInfo
    {
        public List<TypesInfo> TypesInfos = new List<TypesInfo>();
        public List<KindsInfo> KindsInfos = new List<KindsInfo>();
        public bool NeedGenerationKindsFile;
        public bool NeedGenerationTypeFile;
        public bool NeedGenerationExtraTypesFile;
        public DateTime SrcLastWriteTime;
        public ClassConfigs ClassConfigs;
        public MemberValueConfigs MemberValueConfigs;
        public KindConfigs KindConfigs;
        public GenerateFilePaths GenerateFilePaths;
        public string _fullName;
        public string FullName { get { return _fullName; } }

        public string _fileCoreName;


        public FileInfo(string fileFullName)
        {
            _fullName = fileFullName;
        }

        /// <summary>
        /// The key used by FindInfo. The extension is stripped, the path is split on both kinds of
        /// slash, and the last folder and the file name are joined with '/'. For example,
        /// "Data/Game/Monster.txt" gives "Game/Monster". A path with fewer than three pieces keeps
        /// its full name, extension included.
        /// </summary>
        public string FileCoreName
        {
            get
            {
                if (_fileCoreName == null)
                {
                    var fileCoreName = Path.ChangeExtension(FullName, null);
                    var folders = fileCoreName.Split(new char[] { '/', '\\' }).Where(v => !string.IsNullOrEmpty(v)).ToList();

                    if (folders.Count < 3)
                    {
                        _fileCoreName = FullName;
                    }
                    else 
                    {
                        _fileCoreName = string.Format("{0}/{1}", folders[folders.Count - 2], folders[folders.Count - 1]);
                    }
                }
                return _fileCoreName;
            }
        }

        /// <summary>
        /// Builds a dotted id: for example, core name "Game/Monster" and field Hp give
        /// "Game.Monster.Types.Hp". Any slash or backslash is turned into a dot.
        /// </summary>
        public string GetCoreName(string fiedlName)
        {
            string coreName = string.Format("{0}.Types.{1}", FileCoreName, fiedlName).Replace("/", ".").Replace(@"\", ".");
            return coreName;
        }
    }

    /// <summary>
    /// Shared registry of file models. Instance is a static field that nothing here assigns, so it
    /// must be created before FindInfo runs.
    /// </summary>
    public class AllInfos
    {
        public static AllInfos Instance;
        public List<FileInfo> FileInfos = new List<FileInfo>();
    }
}
#endregion // auto generate : 20150514_041708 : GoSnakeAi.Monsters
