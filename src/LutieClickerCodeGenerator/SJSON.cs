using System.Collections;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LutieClickerCodeGenerator
{
    /// <summary>
    /// Reads JSON text into plain collections: an object becomes a Hashtable, an array an
    /// ArrayList, a string a string, a number a double, true/false a bool and null null.
    /// </summary>
    public sealed class SJSON
    {
        /// <summary>
        /// UTF-8 bytes (a byte order mark is skipped); the root must be an object.
        /// </summary>
        public static Hashtable Load(byte[] bytes)
        {
            string text = new UTF8Encoding(false).GetString(bytes).TrimStart('\uFEFF');
            var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None };
            return (Hashtable)ToPlain(JObject.Load(reader));
        }

        static object ToPlain(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    var table = new Hashtable();
                    foreach (var property in ((JObject)token).Properties())
                        table[property.Name] = ToPlain(property.Value);
                    return table;
                case JTokenType.Array:
                    var list = new ArrayList();
                    foreach (var item in (JArray)token)
                        list.Add(ToPlain(item));
                    return list;
                case JTokenType.Integer:
                case JTokenType.Float:
                    return (double)token;
                case JTokenType.Null:
                    return null;
                default:
                    return ((JValue)token).Value;
            }
        }
    }
}
