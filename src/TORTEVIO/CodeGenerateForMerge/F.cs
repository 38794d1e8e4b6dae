/*
 * Builds C# source text, returned as one string, for control accessor properties and an optional
 * nested ScrollItem class. ControlProperties is the entry point. It writes a private getter for
 * each group enum value, then, when both scroll arrays are given, ScrollClass writes a ScrollItem
 * class whose InnerInit fills Controls and whose public getters reuse InnerControlProperties. Each
 * getter indexes a Controls array by the enum value cast to int and casts the entry with as. Enum
 * and key-type arrays are parallel and read by the same index; values named None or End are
 * skipped, type names are shortened against forDuplicateRemove, and every line ends in CRLF.
 */
using System.Text;
using System;
using System.Linq.Expressions;
using TORTEVIO.T;
using TORTEVIO.Utl.Unity;
using TORTEVIO.UI.Controls;
using TORTEVIO.UnityShare;
using TORTEVIO.UI.Group;


namespace TORTEVIO.CodeGenerateForMerge
{
    public static class F
    {
        /// <summary>
        /// Writes indent levels of leading whitespace: indent × spaceLength spaces (3 × 2 = 6
        /// spaces), or one tab per level when isUseSpaceindent is false.
        /// </summary>
        private static void AddIndent(ref StringBuilder sb, int indent, bool isUseSpaceindent, int spaceLength)
        {
            if (isUseSpaceindent == true)
            {
                sb.Append(' ', indent * spaceLength);
            }
            else
            {
                sb.Append('\t', indent);
            }
        }

        /// <summary>
        /// Strips the namespace prefix that toGet shares with duplicatedCheck, cut back to a dot
        /// boundary. For example, "TORTEVIO.UI.Controls.Button" against "TORTEVIO.UI.Group.X"
        /// shares "TORTEVIO.UI." (duplicatedIndex 5). The search for '.' runs backward from index 6
        /// and finds 5, so the result is "Controls.Button".
        /// </summary>
        private static string TypeFullNameRemovedDuplicated(Type toGet, Type duplicatedCheck)
        {
            int duplicatedIndex = 0;
            for(int i = 0;i < toGet.FullName.Length;++i)
            {
                if(i >= duplicatedCheck.FullName.Length)
                {
                    break;
                }

                if(toGet.FullName[i] != duplicatedCheck.FullName[i])
                {
                    break;
                }

                duplicatedIndex = i;
            }

            // 중복된게 없다.
            if(duplicatedIndex <= 0)
            {
                // A mismatch at the first character, or a match of only that character, leaves
                // duplicatedIndex at 0, so the full name is kept.
                return toGet.FullName;
            }

            // 중복된게 있다.

            int dotIndex = toGet.FullName.LastIndexOf('.', duplicatedIndex + 1);
            // The backward search starts one past the shared part, so a dot right after it counts:
            // "A.B.C" against "A.B" shares indices 0 to 2, the dot is found at 3, and "C" is
            // returned. With no dot in the shared part, dotIndex is -1 and Substring(0) gives the
            // whole full name.
            return toGet.FullName.Substring(dotIndex + 1);
        }

        /// <summary>
        /// Emits one read-only property named after the enum value; for value Title of enum Keys
        /// with key type Text, the getter returns Controls[(int)Keys.Title] as Text. Braces sit at
        /// indent, get at indent+1 and the return at indent+2. Only the enum type's short Name is
        /// written, so the generated code needs that name in scope.
        /// </summary>
        private static void ControlProperty<Ty>(ref StringBuilder sb, Type forDuplicateRemove, Ty valueEnum, Type keyType, bool isPublic, int indent, bool isUseSpaceindent, int spaceLength) where Ty : struct
        {
            string removedTypeFullName = TypeFullNameRemovedDuplicated(keyType, forDuplicateRemove);

            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
            sb.Append(string.Format("{0} {1} {2}\r\n", isPublic ? "public" : "private", removedTypeFullName, valueEnum.ToString()));
            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
            sb.Append("{\r\n");
            AddIndent(ref sb, indent + 1, isUseSpaceindent, spaceLength);
            sb.Append("get\r\n");
            AddIndent(ref sb, indent + 1, isUseSpaceindent, spaceLength);
            sb.Append("{\r\n");
            AddIndent(ref sb, indent + 2, isUseSpaceindent, spaceLength);
            sb.Append(string.Format("return Controls[(int){0}.{1}] as {2};\r\n", valueEnum.GetType().Name, valueEnum.ToString(), removedTypeFullName));
            AddIndent(ref sb, indent + 1, isUseSpaceindent, spaceLength);
            sb.Append("}\r\n");
            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
            sb.Append("}\r\n");
        }

        /// <summary>
        /// The class header, including IScrollItem&lt;ScrollKeys&gt;, is fixed text that does not
        /// depend on Ty. InnerInit finds each child transform by the enum value's name, so the
        /// generated code expects a child named exactly like each non-skipped value.
        /// </summary>
        private static void ScrollClass<Ty>(ref StringBuilder sb, Type forDuplicateRemove, Ty[] scrollEnums, Type[] scrollKeyTypes, int indent, bool isUseSpaceindent, int spaceLength) where Ty : struct
        {
            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
            sb.Append("public sealed class ScrollItem : IScrollItem<ScrollKeys>\r\n");
            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
            sb.Append("{\r\n");

            AddIndent(ref sb, indent + 1, isUseSpaceindent, spaceLength);
            sb.Append("public override void InnerInit()\r\n");
            AddIndent(ref sb, indent + 1, isUseSpaceindent, spaceLength);
            sb.Append("{\r\n");
            for (int i = 0; i < scrollEnums.Length; ++i)
            {
                Ty valueEnum = scrollEnums[i];
                Type keyType = scrollKeyTypes[i];

                if(valueEnum.ToString() == "None" || valueEnum.ToString() == "End")
                {
                    continue;
                }

                string removedTypeFullName = TypeFullNameRemovedDuplicated(keyType, forDuplicateRemove);
                AddIndent(ref sb, indent + 2, isUseSpaceindent, spaceLength);
                sb.Append(string.Format("Controls[(int){0}.{1}] = GameObject.transform.FindChild(\"{1}\").GetComponent<{2}>();\r\n", valueEnum.GetType().Name, valueEnum.ToString(), removedTypeFullName));
            }
            AddIndent(ref sb, indent + 1, isUseSpaceindent, spaceLength);
            sb.Append("}\r\n");

            InnerControlProperties<Ty>(ref sb, forDuplicateRemove, scrollEnums, scrollKeyTypes, true, indent + 1, isUseSpaceindent, spaceLength);

            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
            sb.Append("}\r\n");
        }

        /// <summary>
        /// keyTypes[i] is read for every index of enums, so keyTypes needs at least as many
        /// entries; skipped None and End values still occupy their slot.
        /// </summary>
        private static void InnerControlProperties<Ty>(ref StringBuilder sb, Type forDuplicateRemove, Ty[] enums, Type[] keyTypes, bool isPublic, int indent, bool isUseSpaceindent = true, int spaceLength = 2) where Ty : struct
        {
            for (int i = 0; i < enums.Length; ++i)
            {
                Ty valueEnum = enums[i];
                Type keyType = keyTypes[i];

                if(valueEnum.ToString() == "None" || valueEnum.ToString() == "End")
                {
                    continue;
                }

                ControlProperty(ref sb, forDuplicateRemove, valueEnum, keyType, isPublic, indent, isUseSpaceindent, spaceLength);
            }
        }

        /// <summary>
        /// Group properties are written private; passing null for either scroll array leaves out
        /// the ScrollItem class.
        /// </summary>
        public static string ControlProperties<TGroup, TScroll>(Type forDuplicateRemove, TGroup[] groupEnums, Type[] groupKeyTypes, TScroll[] scrollEnums, Type[] scrollKeyTypes, int indent, bool isUseSpaceindent = true, int spaceLength = 2) where TGroup : struct where TScroll : struct
        {
            StringBuilder sb = new StringBuilder();

            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);
            InnerControlProperties(ref sb, forDuplicateRemove, groupEnums, groupKeyTypes, false, indent, isUseSpaceindent, spaceLength);

            // 스크롤 관련
            if (scrollEnums != null && scrollKeyTypes != null)
            {
                ScrollClass(ref sb, forDuplicateRemove, scrollEnums, scrollKeyTypes, indent, isUseSpaceindent, spaceLength);
            }

            AddIndent(ref sb, indent, isUseSpaceindent, spaceLength);

            return sb.ToString();
        }
    }
}
