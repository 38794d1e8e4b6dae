/*
 * Builds display strings and event names, caching each generated string in a static table keyed by
 * its inputs so repeat calls return the same instance, and parses numbers and timestamps from
 * text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TORTEVIO.App;
using T;

namespace Utl {
    /// <summary>
    /// 여러 형태의 문자열 출력 포맷 
    /// </summary>
    public sealed class String {
        /// <summary>
        /// 61 makes the cache cover 0 to 60 for both parts, so 60 seconds is cached too.
        /// </summary>
        private const int MaxSimpleTimeformat = 61;
        private static string[,] gSimpleTimeForamt = new string[MaxSimpleTimeformat, MaxSimpleTimeformat];

        public static string DisplayString(long value) {
            return value.ToString();
        }          

        #region Static.Var.Const
        static Dictionary<T.Scene, string> gSceneInitComplete = new Dictionary<T.Scene, string>();
        static Dictionary<T.Scene, string> gSceneClassName = new Dictionary<T.Scene, string>();
        static Dictionary<Type, string> gScriptInitComplete = new Dictionary<Type, string>();
        #endregion Static.Var.Const
       
        public static string SimpleTimeFormat(int minutes,int seconds) {
            // Values outside the cache are formatted on every call, e.g. (75, 5) gives "75:05".
            if(minutes < 0 || minutes >= MaxSimpleTimeformat || seconds < 0 || seconds >= MaxSimpleTimeformat) {
                return string.Format("{0:D2}:{1:D2}", minutes, seconds);
            }

            if(string.IsNullOrEmpty(gSimpleTimeForamt[minutes, seconds])) {
                gSimpleTimeForamt[minutes, seconds] = string.Format("{0:D2}:{1:D2}", minutes, seconds);
            }
            return gSimpleTimeForamt[minutes, seconds];
        }
        public static string SceneInitComplete(T.Scene scene) {
            if(!gSceneInitComplete.ContainsKey(scene)) {
                // The name is the scene's string form plus a suffix, built once per scene and
                // reused.
                gSceneInitComplete.Add(scene, scene + "SceneComplete");
            }
            string val = gSceneInitComplete[scene];
            return val;
        }
        public static string SceneClassName(T.Scene scene) {
            if(!gSceneClassName.ContainsKey(scene)) {
                gSceneClassName.Add(scene, scene + "Scene");
            }
            string val = gSceneClassName[scene];
            return val;
        }
        public static string ScriptInitComplete(Type type) {

            if(!gScriptInitComplete.ContainsKey(type)) {
                // Type.ToString gives the namespace-qualified name, so the suffix follows the full
                // name.
                gScriptInitComplete.Add(type, type + "ScriptInitComplete");
            }
            string val = gScriptInitComplete[type];
            return val;
        }

        public static int GetIntNumberN0(string s) {
            int value;
            // Only group separators of the current culture are allowed: with comma grouping
            // "1,234" parses, while a sign or surrounding spaces fail and return int.MinValue,
            // which a real int.MinValue cannot be told apart from.
            bool is_parsed = int.TryParse(s,System.Globalization.NumberStyles.AllowThousands,null,out value);           
            return is_parsed ? value : int.MinValue;
        }

        public static DateTime GetDateTimeFormat(string s,bool isUtc) {
            // Text must match yy/MM/dd HH:mm:ss exactly or ParseExact throws FormatException; when
            // isUtc is false, G.UtcDiff is subtracted from the parsed value.
            DateTime dt = DateTime.ParseExact(s, "yy/MM/dd HH:mm:ss" , System.Globalization.CultureInfo.InvariantCulture);           
            if(!isUtc) {
                dt -= G.UtcDiff;
            }
            return dt;
        }
    }
}
