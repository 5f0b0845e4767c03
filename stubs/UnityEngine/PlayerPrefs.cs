// Stand-in for the Unity engine, made for this project: saved settings, kept in a plain file
// that the host names (one "kind<TAB>key<TAB>value" line a key), read at start and written on
// each Set; with no file named, in memory only.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        private static string _path;

        /// <summary>
        /// The host's part: forgets what is held and reads the file, if one is named.
        /// </summary>
        public static void Open(string path)
        {
            Values.Clear();
            _path = path;
            if (path == null || !File.Exists(path))
            {
                return;
            }
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split('\t', 3);
                switch (parts[0])
                {
                    case "int":
                        Values[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                        break;
                    case "float":
                        Values[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
                        break;
                    case "string":
                        Values[parts[1]] = parts[2];
                        break;
                }
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out var value) && value is int number ? number : 0;
        }

        public static float GetFloat(string key)
        {
            return Values.TryGetValue(key, out var value) && value is float number ? number : 0f;
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out var value) && value is string text ? text : "";
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        private static void Set(string key, object value)
        {
            Values[key] = value;
            if (_path == null)
            {
                return;
            }
            var lines = new List<string>();
            foreach (var pair in Values)
            {
                var kind = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                lines.Add(kind + "\t" + pair.Key + "\t" + string.Format(CultureInfo.InvariantCulture, "{0}", pair.Value));
            }
            File.WriteAllLines(_path, lines);
        }
    }
}
