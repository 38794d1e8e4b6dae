/*
 * Static wrappers over Unity's PlayerPrefs for deleting, checking, reading and writing keyed
 * values. PlayerPrefs has no bool type, so SetBool writes a bool as its text and GetBool parses
 * that text back.
 */
using UnityEngine;

namespace Api
{
    public sealed class Disk
    {
        public static void DeleteKey(string key)
        {
            PlayerPrefs.DeleteKey(key);
        }

        public static void DeleteAll()
        {
            PlayerPrefs.DeleteAll();
        }

        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        public static string GetString(string key, string defaultValue)
        {
            return PlayerPrefs.GetString(key, defaultValue);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return PlayerPrefs.GetInt(key, defaultValue);
        }

        /// <summary>
        /// A missing key reads as an empty string, which bool.TryParse rejects, so defaultValue is
        /// returned. Any stored text other than a case-insensitive true or false also falls back to
        /// defaultValue.
        /// </summary>
        public static bool GetBool(string key, bool defaultValue)
        {
            string valueText = GetString(key, string.Empty);       
            bool retValue;
            bool isSuccess = bool.TryParse(valueText, out retValue);
            retValue = isSuccess ? retValue : defaultValue;
            return retValue; 
        }

        public static void SetString(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        public static void SetBool(string key, bool value)
        {
            SetString(key, value.ToString());
        }
    }    
}
