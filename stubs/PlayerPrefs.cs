// Stand-in for Unity's PlayerPrefs and JsonUtility. PlayerPrefs keeps its keys in one JSON file,
// save.json in the working directory (PLAYERPREFS names another), written by Save and read by the
// next run; JsonUtility hands on to System.Text.Json.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static string path = System.Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "save.json";
        static Dictionary<string, string> data;

        static Dictionary<string, string> Data
        {
            get
            {
                if (data == null)
                    data = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
                return data;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) { return Data.TryGetValue(key, out string s) ? int.Parse(s) : defaultValue; }
        public static void SetInt(string key, int value) { Data[key] = value.ToString(); }
        public static string GetString(string key, string defaultValue = "") { return Data.TryGetValue(key, out string s) ? s : defaultValue; }
        public static void SetString(string key, string value) { Data[key] = value; }
        public static bool HasKey(string key) { return Data.ContainsKey(key); }
        public static void DeleteKey(string key) { Data.Remove(key); }
        public static void DeleteAll() { Data.Clear(); }
        /// <summary>
        /// Only Save writes the file; Unity also saves on quit.
        /// </summary>
        public static void Save() { File.WriteAllText(path, JsonSerializer.Serialize(Data)); }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Public properties are written too, which Unity's JsonUtility skips.
        /// </summary>
        static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
    }
}
