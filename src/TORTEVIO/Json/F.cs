using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TORTEVIO.Json
{
    public sealed class F
    {
        public static void Assign<Ty>(
                Ty lhs
                , JObject rhsJObject
                , JObject defaultJObject
            )
        {
        }

        // json 파서.
        public static JObject Parse(string text)
        {            
            return JObject.Parse(text);
        }

        // json 파서.
        public static JObject ParseFromPath(string path)
        {            
            string text = File.ReadAllText(path);
            return Parse(text);
        }
        public static T ToObjectFromFile<T>(string path)
        {            
            string text = File.ReadAllText(path);
            return JsonConvert.DeserializeObject<T>(text);
        }        



        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
        public static object ToObject(string json)
        {
            var temp = JsonConvert.DeserializeObject(json);
            return temp;
        }

        public static void Sort(JObject obj)
        {
            var jObjectList = obj.Properties().ToList();
            foreach(var item in jObjectList)
            {
                item.Remove();
            }
            foreach (var item in jObjectList.OrderBy(p => p.Name))
            {
                obj.Add(item);
                if(item.Value is JObject)
                {                
                    var item2 = item.Value as JObject;
                    Sort(item2);
                }
            }
        }

        public static void Sort(JArray obj)
        {
            var jTokenList = obj.OrderBy(p => p).ToList();
            obj.Clear();
            foreach (var item in jTokenList)
            {
                obj.Add(item);                
            }
        }
        public static string ToJson(object obj)
        {
            string stringValue = JsonConvert.SerializeObject(obj,Formatting.Indented);
            return stringValue;
        }
        public static string ToJson<T>(T obj)
        {
            return ToJson((object)obj);
        }


        public static string[] GetKeys(JObject jobject)
        {
            string[] answer = new string[jobject.Count];
            var arrToken = jobject.Properties().ToArray();
            for(int i = 0; i < answer.Length; ++i)
            {
                answer[i] = arrToken[i].Name;
            }
            return answer;
        }
        public static JTokenType ToJTokenType(Type type)
        {
            if (type == typeof(bool))
                return JTokenType.Boolean;

            if (type == typeof(int) || type == typeof(uint) || type == typeof(long))
                return JTokenType.Integer;

            if (type == typeof(double) || type == typeof(float))
                return JTokenType.Float;

            if (type == typeof(string))
                return JTokenType.String;
            
            if( typeof(System.Collections.IEnumerable).IsAssignableFrom(type))            
                return JTokenType.Array;
            
            if( typeof(object).IsAssignableFrom(type))            
                return JTokenType.Object;            
                
            return JTokenType.None;
        }
    }
}
