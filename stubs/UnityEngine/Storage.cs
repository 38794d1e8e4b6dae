// Stand-in for the Unity engine (UnityEngine assembly): not Unity, only the members the game's code calls.
// PlayerPrefs kept in <Host.PrefsFolder>/PlayerPrefs.json (written on every change and on Save), and
// Resources loaded from the files under Host.ResourcesFolder: TextAsset from text files, AudioClip from
// sound files (blank placeholders are fine).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }
        static Store s_store;
        static string s_loadedFrom;

        static string FilePath { get { return Path.Combine(Host.PrefsFolder, "PlayerPrefs.json"); } }
        static Store S
        {
            get
            {
                var path = FilePath;
                if (s_store == null || s_loadedFrom != path)
                {
                    s_loadedFrom = path;
                    s_store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) ?? new Store() : new Store();
                }
                return s_store;
            }
        }
        internal static void Forget() { s_store = null; }

        static void Remove(string key) { S.Ints.Remove(key); S.Strings.Remove(key); }
        public static void SetInt(string key, int value) { Remove(key); S.Ints[key] = value; Save(); }
        public static void SetString(string key, string value) { Remove(key); S.Strings[key] = value ?? ""; Save(); }
        public static int GetInt(string key, int defaultValue) { int v; return S.Ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static string GetString(string key, string defaultValue) { string v; return S.Strings.TryGetValue(key, out v) ? v : defaultValue; }
        public static bool HasKey(string key) { return S.Ints.ContainsKey(key) || S.Strings.ContainsKey(key); }
        public static void DeleteKey(string key) { Remove(key); Save(); }
        public static void DeleteAll() { S.Ints.Clear(); S.Strings.Clear(); Save(); }
        public static void Save()
        {
            var store = S;
            Directory.CreateDirectory(Host.PrefsFolder);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(store, new JsonSerializerOptions { WriteIndented = true }));
        }
    }

    public static class Resources
    {
        static readonly string[] s_audioExt = { ".wav", ".mp3", ".ogg", ".aif", ".aiff", ".m4a" };
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
        internal static void Forget() { s_cache.Clear(); }

        // One asset per file, the same object on every load; its kind follows the file's extension.
        static Object LoadFile(string file)
        {
            Object o;
            if (s_cache.TryGetValue(file, out o)) return o;
            string ext = Path.GetExtension(file).ToLowerInvariant();
            if (s_audioExt.Contains(ext)) o = new AudioClip();
            else o = new TextAsset(File.ReadAllBytes(file));
            o.name = Path.GetFileNameWithoutExtension(file);
            s_cache[file] = o;
            return o;
        }

        // Files named <path> with any extension (".meta" aside), in name order.
        static IEnumerable<string> Files(string path)
        {
            var full = Path.Combine(Host.ResourcesFolder, path.Replace('\\', '/'));
            var dir = Path.GetDirectoryName(full);
            var baseName = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return Enumerable.Empty<string>();
            return Directory.GetFiles(dir).Where(f => Path.GetFileNameWithoutExtension(f) == baseName && !f.EndsWith(".meta")).OrderBy(f => f, StringComparer.Ordinal);
        }

        public static Object Load(string path)
        {
            var f = Files(path).FirstOrDefault();
            return f == null ? null : LoadFile(f);
        }

        // The file at <path>, or every file in the folder <path> and its subfolders.
        public static Object[] LoadAll(string path)
        {
            var files = Files(path).ToList();
            var dir = Path.Combine(Host.ResourcesFolder, path.Replace('\\', '/'));
            if (Directory.Exists(dir)) files.AddRange(Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Where(f => !f.EndsWith(".meta")).OrderBy(f => f, StringComparer.Ordinal));
            return files.Select(LoadFile).ToArray();
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_bytes;
        internal TextAsset(byte[] bytes) { m_bytes = bytes; }
        public byte[] bytes { get { return (byte[])m_bytes.Clone(); } }
    }
}
