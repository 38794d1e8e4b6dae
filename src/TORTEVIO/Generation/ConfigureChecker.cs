using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json.Linq;
using TORTEVIO.Colors;
using TORTEVIO.Generation.T;

namespace TORTEVIO.Generation
{
    /// <summary>
    /// Checks the keys of a settings JSON against the settings classes. A section is keyed by its
    /// class name, and its keys must be the public properties of that class.
    /// </summary>
    public static class ConfigureChecker
    {
        public enum CheckKind
        {
            // Every key present must be a property; missing ones keep their values.
            OnlyValid,
            // As OnlyValid, and every property must be present.
            PerfectMatch,
        }

        static List<string> PropertyNames(Type type)
        {
            var names = new List<string>();
            foreach (var property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                names.Add(property.Name);
            }
            return names;
        }

        public static void Check(Type sectionType, JObject parent, string filePath, CheckKind checkKind)
        {
            var section = parent[sectionType.Name] as JObject;
            var names = PropertyNames(sectionType);
            if (section == null)
            {
                if (checkKind == CheckKind.PerfectMatch)
                {
                    throw new CodeGeneratorException(string.Format("{0} {1}가 없다.", "Error".Red().Bold(), sectionType.Name.Yellow())) { File = filePath };
                }
                return;
            }

            foreach (var item in section)
            {
                if (!names.Contains(item.Key))
                {
                    throw new CodeGeneratorException(string.Format("{0} {1}에 {2}는 없는 키다.", "Error".Red().Bold(), sectionType.Name.Yellow(), item.Key.Yellow())) { File = filePath };
                }
            }

            if (checkKind == CheckKind.PerfectMatch)
            {
                foreach (var name in names)
                {
                    if (section[name] == null)
                    {
                        throw new CodeGeneratorException(string.Format("{0} {1}에 {2}가 없다.", "Error".Red().Bold(), sectionType.Name.Yellow(), name.Yellow())) { File = filePath };
                    }
                }
            }
        }

        /// <summary>
        /// Every key at the root must name a section of AllConfigures.
        /// </summary>
        public static void CheckExistGlobalConfigKeys(JObject root, string filePath)
        {
            var names = PropertyNames(typeof(AllConfigures));
            foreach (var item in root)
            {
                if (!names.Contains(item.Key))
                {
                    throw new CodeGeneratorException(string.Format("{0} {1}는 없는 설정이다.", "Error".Red().Bold(), item.Key.Yellow())) { File = filePath };
                }
            }
        }
    }
}
