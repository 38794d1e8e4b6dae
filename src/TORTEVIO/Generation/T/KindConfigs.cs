/*
 * Configures one generated kind: ten numbered function lists, a comment, enum values, the enum
 * value type, and options for None, End and level support. ZeroName and the static OrderedInfo
 * expose Function0 as the first numbered slot, the same pattern VsProjectSyncConfigs uses to walk
 * its slots by index.
 */
using System.Collections.Generic;
using TORTEVIO.Reflection.T;
using ReflectionF = TORTEVIO.Reflection.F;

namespace TORTEVIO.Generation.T
{
    public sealed class KindConfigs : ZeroName
    {
        public KindConfigs()
        {
            // All lists start empty rather than null. EnumValueType defaults to normal, and
            // SupportNone and SupportEnd start true.
            Function0 = new List<string>();
            Function1 = new List<string>();
            Function2 = new List<string>();
            Function3 = new List<string>();
            Function4 = new List<string>();
            Function5 = new List<string>();
            Function6 = new List<string>();
            Function7 = new List<string>();
            Function8 = new List<string>();
            Function9 = new List<string>();
            Comment = string.Empty;
            Values = new List<string>();
            EnumValueType = "normal";
            SupportNone = true;
            SupportEnd = true;
            SupportEnumLevel = 0;
        }

        public List<string> Function0 { get; set; }
        public List<string> Function1 { get; set; }
        public List<string> Function2 { get; set; }
        public List<string> Function3 { get; set; }
        public List<string> Function4 { get; set; }
        public List<string> Function5 { get; set; }
        public List<string> Function6 { get; set; }
        public List<string> Function7 { get; set; }
        public List<string> Function8 { get; set; }
        public List<string> Function9 { get; set; }

        public string Comment { get; set; }
        public List<string> Values { get; set; }
        public string EnumValueType { get; set; }
        public bool SupportNone { get; set; }
        public bool SupportEnd { get; set; }

        public long SupportEnumLevel { get; set; }

        public string ZeroName()
        {
            // Taken from a lambda, so a rename of Function0 carries through.
            var ret = ReflectionF.GetPropertyName(() => Function0);
            return ret;
        }

        public static OrderedInfo<KindConfigs, List<string>> OrderedInfo = new OrderedInfo<KindConfigs, List<string>>();
    }
}
