// Stand-in for the Unity engine: saved preferences in a text file, one "key=value" a line, at the
// path in PLAYERPREFS, else playerprefs.txt in the working folder.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Keeps every preference as text in one dictionary, loaded lazily from a key=value file and
    /// written only by Save. Unlike Unity, a value set with SetFloat reads back through GetInt
    /// whenever its text parses as an integer.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;

        private static string path
        {
            get { return System.Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; }
        }

        // Read on first use.
        internal static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
                    {
                        int at = line.IndexOf('=');
                        if (at > 0)
                        {
                            values[line.Substring(0, at)] = line.Substring(at + 1);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out string value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) ? number : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return Values.TryGetValue(key, out string value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void Save()
        {
            File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }
    }
}
