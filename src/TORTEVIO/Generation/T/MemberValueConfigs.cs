/*
 * Configures one generated member: its type, comments, attribute settings, and flags for
 * encryption, events, serialization, storage and copying. The helper methods turn a raw member
 * name into the emitted field name. They add an underscore prefix for serialized fields and drop
 * an Array or List suffix when the member is configured as an array or a list.
 */
namespace TORTEVIO.Generation.T
{
    public sealed class MemberValueConfigs
    {
        public enum AccessType
        {
            Error = -1,
            None = 0,
            Bool = 1,
            Enum = 2,
            Float = 3,
            Int = 4,
            Long = 5,
            UInt = 6,
            Object = 7,
            String = 8,
            Struct = 9,
        }

        public enum StorageMemberKind
        {
            None = 0,
            Key = 1,
            Value = 2,
            Parent = 3,
            ChildValue = 4,
        }

        public MemberValueConfigs()
        {

        }

        public string Comment { get; set; }
        public string Type { get; set; }
        public string Define { get; set; }
        public string HtmlTitle { get; set; }
        public string HtmlComment { get; set; }
        public bool IsFlag { get; set; }
        public bool IsEnum { get; set; }
        public bool IsEncryptionType { get; set; }
        public bool IsEncryptionEventType { get; set; }
        public bool IsSet { get; set; }
        public bool IsSetEvent { get; set; }
        public bool IsSerializeField { get; set; }
        public bool IsAccess { get; set; }
        public bool IsUseMemberValueAttr { get; set; }
        public bool AttrCanEditAtUnityEditor { get; set; }
        public bool IsReq { get; set; }
        public string AttrName { get; set; }
        public string AttrComment { get; set; }
        public string ArrayLengthOrType { get; set; }
        public bool IsList { get; set; }
        public bool IsClone { get; set; }
        public bool IsDeepCopy { get; set; }
        public bool IsStorageSearch { get; set; }
        /// <summary>
        /// Stored as a long and read as StorageMemberKind through GetStorageMember, which casts
        /// without a range check.
        /// </summary>
        public long StorageMember { get; set; }

        public StorageMemberKind GetStorageMember()
        {
            return (StorageMemberKind)StorageMember;
        }

        private string WithoutArrayOrListSuffix(string checkName)
        {
            // A non-empty ArrayLengthOrType marks an array, so "ItemArray" becomes "Item". At most
            // one suffix is removed, with Array checked before List.
            if (!string.IsNullOrEmpty(ArrayLengthOrType) && checkName.EndsWith("Array"))
            {
                return checkName.Substring(0, checkName.Length - "Array".Length);
            }

            if (IsList && checkName.EndsWith("List"))
            {
                return checkName.Substring(0, checkName.Length - "List".Length);
            }

            return checkName;
        }

        /// <summary>
        /// Converts first, then trims: with IsSerializeField and an array setting, "ItemArray"
        /// becomes "_itemArray" and then "_item".
        /// </summary>
        public string GetFieldNameWithoutArraySuffixInner(string rawFieldName)
        {
            return WithoutArrayOrListSuffix(GetFieldNameInner(rawFieldName));
        }

        public string GetMemberdNameWithoutArrayOrListSuffixInner(string rawFieldName)
        {
            return WithoutArrayOrListSuffix(rawFieldName);
        }

        public string GetFieldNameInner(string rawFieldName)
        {
            if (IsSerializeField)
            {
                // Lowercases the first character and adds an underscore, so "HitPoint" becomes
                // "_hitPoint". rawFieldName must be non-empty because index 0 is read.
                string fieldName = "_" + char.ToLowerInvariant(rawFieldName[0]) + rawFieldName.Substring(1);
                return fieldName;
            }

            return rawFieldName;
        }

        public bool IsFlagType()
        {
            // Case-insensitive, so "Flag" and "FLAG" both match. Type must not be null.
            string lowerType = Type.ToLower();
            if (lowerType == "flag")
            {
                return true;
            }

            return false;
        }
    }
}
