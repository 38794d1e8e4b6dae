/*
 * Turns a type name from generator input, together with flag and enum markers, into an AccessType.
 * From that it derives code text: a JSON token-type test, a C# type keyword, getter and setter
 * method names, and qualified type names. Type names are lower-cased before comparison, so "Int32"
 * and "INT" match alike. GetAccessType checks the flag marker before the enum marker, while
 * GetFunctionName checks the enum marker first.
 */
using System;
using TORTEVIO.Text;
using TORTEVIO.Generation.T;

namespace TORTEVIO.Types
{
    static public class F
    {
        public static string JsonConvertText(string type, bool isFlag, bool isEnum, string compareText)
        {
            var accessType = GetAccessType(type, isFlag, isEnum);
            if (accessType == MemberValueConfigs.AccessType.Int ||
                accessType == MemberValueConfigs.AccessType.Long ||
                accessType == MemberValueConfigs.AccessType.UInt ||
                accessType == MemberValueConfigs.AccessType.Float ||
                accessType == MemberValueConfigs.AccessType.Enum)
            {
                // Numeric and enum kinds accept both Float and Integer tokens. With compareText
                // "t.Type", this gives "t.Type == ...JTokenType.Float || t.Type ==
                // ...JTokenType.Integer".
                return string.Format("{0} == Newtonsoft.Json.Linq.JTokenType.Float || {0} == Newtonsoft.Json.Linq.JTokenType.Integer", compareText);
            }
            else if (accessType == MemberValueConfigs.AccessType.Bool)
            {
                return string.Format("{0} == Newtonsoft.Json.Linq.JTokenType.Boolean", compareText);
            }
            else if (accessType == MemberValueConfigs.AccessType.String)
            {
                return string.Format("{0} == Newtonsoft.Json.Linq.JTokenType.String", compareText);
            }

            // Struct and Object kinds fall back to the same String-token test.
            return string.Format("{0} == Newtonsoft.Json.Linq.JTokenType.String", compareText);
        }

        public static MemberValueConfigs.AccessType GetAccessType(string type, bool isFlag, bool isEnum)
        {
            var t = type.ToLower();


            if (isFlag)
            {
                return MemberValueConfigs.AccessType.UInt;
            }


            if (isEnum)
            {
                return MemberValueConfigs.AccessType.Enum;
            }

            if (t == "int" || t == "int32")
            {
                return MemberValueConfigs.AccessType.Int;
            }
            else if (t == "uint" || t == "uint32")
            {
                return MemberValueConfigs.AccessType.UInt;
            }
            else if (t == "long" || t == "int64")
            {
                return MemberValueConfigs.AccessType.Long;
            }
            else if (t == "bool" || t == "boolean")
            {
                return MemberValueConfigs.AccessType.Bool;
            }
            else if (t == "f32" || t == "float")
            {
                return MemberValueConfigs.AccessType.Float;
            }
            else if (t == "string" || t == "String")
            {
                return MemberValueConfigs.AccessType.String;
            }
            else
            {
                // Names that are not recognized are resolved with Type.GetType using the original
                // casing. "System.DateTime" resolves to a value type and so gives Struct, while a
                // name that cannot be resolved gives Object.
                var emumOrClass = Type.GetType(type);
                if (emumOrClass == null)
                {
                    return MemberValueConfigs.AccessType.Object;
                }

                if (emumOrClass.IsValueType)
                {
                    return MemberValueConfigs.AccessType.Struct;
                }
                else
                {
                    return MemberValueConfigs.AccessType.Object;
                }
            }
        }

        static public string GetAccessTypeAtGenerate(string type, bool isFlag, bool isEnum)
        {
            var accessType = GetAccessType(type, isFlag, isEnum);
            switch (accessType)
            {
                // Enum and Object return the type text exactly as given. A flag maps to UInt and
                // so gives "uint".
                case MemberValueConfigs.AccessType.Bool: return "bool";

                case MemberValueConfigs.AccessType.Enum: return type;

                case MemberValueConfigs.AccessType.Float: return "float";

                case MemberValueConfigs.AccessType.Int: return "int";

                case MemberValueConfigs.AccessType.Long: return "long";

                case MemberValueConfigs.AccessType.UInt: return "uint";

                case MemberValueConfigs.AccessType.Object: return type;

                case MemberValueConfigs.AccessType.String: return "string";

                // Struct has no case of its own, so it gives an empty string.
                default:
                    return string.Empty;
            }

        }

        static public string GetFunctionName(bool isGet, bool isEnum, bool isFlag, string type)
        {
            // Enums use Int32 accessors and flags use UInt32. For example, (true, false, false,
            // "f32") gives "GetFloat".
            if (isEnum == true)
            {
                return isGet ? "GetInt32" : "SetInt32";
            }
            else if (isFlag)
            {
                return isGet ? "GetUInt32" : "SetUInt32";
            }
            var t = type.ToLower();

            if (t == "bool" || t == "boolean")
            {
                return (isGet ? "G" : "S") + "etBoolean";
            }
            else if (t == "int" || t == "int32")
            {
                return (isGet ? "G" : "S") + "etInt32";
            }
            else if (t == "uint" || t == "uint32")
            {
                return (isGet ? "G" : "S") + "etUInt32";
            }
            else if (t == "int64" || t == "long")
            {
                return (isGet ? "G" : "S") + "etInt64";
            }
            else if (t == "float" || t == "f32")
            {
                return (isGet ? "G" : "S") + "etFloat";
            }
            else if (t == "double" || t == "f64")
            {
                return (isGet ? "G" : "S") + "etDouble";
            }
            else if (t == "string")
            {
                return (isGet ? "G" : "S") + "etString";
            }
            else if (t == "flag")
            {
                return (isGet ? "G" : "S") + "etUInt32";
            }
            else
            {
                // Any other type is appended as written, so a setter for "Vector3" is
                // "SetVector3".
                return (isGet ? "Get" : "Set") + type;
            }
        }

        static public string GetCodeGenerateType(string type, string nameSpace = null)
        {
            var t = type.ToLower();
            if (t == "int" || t == "int32")
            {
                return "System.Int32";
            }
            else if (t == "string")
            {
                return "System.String";
            }
            else if (t == "bool" || t == "boolean")
            {
                return "System.Boolean";
            }
            else if (t == "flag")
            {
                return "System.UInt32";
            }
            else
            {
                // Only int, string, bool and flag map to System names. Any other type gets the
                // namespace prefix when one is given, so ("Item", "Game.Data") gives
                // "Game.Data.Item".
                if (string.IsNullOrEmpty(nameSpace) == false)
                {
                    return nameSpace + "." + type;
                }

                return type;
            }

        }
    }
}
