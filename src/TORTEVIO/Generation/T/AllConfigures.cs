/*
 * Groups six configuration sections read from one JSON text and checks the text's keys against
 * those sections. CreateByText deserializes the whole object and also parses the same text into a
 * JObject used only for the key checks. Assign layers another JObject onto an existing instance,
 * and Clone copies through a JSON round trip.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Reflection;
using TORTEVIO.Json;
using TORTEVIO.Reflection;
using JsonF = TORTEVIO.Json.F;
using ReflectionF = TORTEVIO.Reflection.F;

namespace TORTEVIO.Generation.T
{
    public sealed class AllConfigures
    {
        public AllConfigures()
        {

        }

        public ClassConfigs ClassConfigs { get; set; }
        public MemberValueConfigs MemberValueConfigs { get; set; }
        public KindConfigs KindConfigs { get; set; }
        public EventConfigs EventConfigs { get; set; }
        public PathConfigs PathConfigs { get; set; }
        public VsProjectSyncConfigs VsProjectSyncConfigs { get; set; }

        /// <summary>
        /// Passes each public instance property type of AllConfigures, one per section, to
        /// ConfigureChecker together with the raw object, so every section is checked against the
        /// same JSON.
        /// </summary>
        private static void CheckKeyIsValue(JObject configJObject, string filePath, ConfigureChecker.CheckKind checkKind)
        {
            Type type = typeof(AllConfigures);
            PropertyInfo[] properites = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo property in properites)
            {
                ConfigureChecker.Check(property.PropertyType, configJObject, filePath, checkKind);
            }
        }

        public static AllConfigures CreateByText(string text, string filePath)
        {
            AllConfigures all = JsonF.ToObject<AllConfigures>(text);
            JObject jobject = JsonF.Parse(text);
            ConfigureChecker.CheckExistGlobalConfigKeys(jobject, filePath);
            // A full text is checked with PerfectMatch, while Assign checks overlays with
            // OnlyValid.
            CheckKeyIsValue(jobject, filePath, ConfigureChecker.CheckKind.PerfectMatch);
            return all;
        }

        public static AllConfigures Clone(AllConfigures src)
        {
            // Copies through JSON text, so only what the serializer writes and reads back survives
            // in the clone.
            string jsonText = JsonF.ToJson(src);
            AllConfigures clone = JsonF.ToObject<AllConfigures>(jsonText);
            return clone;
        }

        public void Assign(JObject jobject, string filePath)
        {
            CheckKeyIsValue(jobject, filePath, ConfigureChecker.CheckKind.OnlyValid);

            Type type = typeof(AllConfigures);
            PropertyInfo[] properites = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo property in properites)
            {
                // Each existing section object is updated in place from the JSON value under the
                // property's name, fields first and then properties; the section objects
                // themselves are not replaced.
                object value = property.GetValue(this, null);
                ReflectionF.AssignFieldsByJsonObject(value, jobject[property.Name], BindingFlags.Instance | BindingFlags.Public);
                ReflectionF.AssignPropertiesByJsonObject(value, jobject[property.Name], BindingFlags.Instance | BindingFlags.Public);
            }
        }
    }
}
