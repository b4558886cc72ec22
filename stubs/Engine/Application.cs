// Stand-in for Unity's engine: Application, PlayerPrefs (a JSON file in the data folder) and JsonUtility.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    /// <summary>
    /// PlayerPrefs is one indented JSON file, prefs.json, in persistentDataPath, which Engine.Reset
    /// repoints before loading it. streamingAssetsPath sits inside that folder, whereas Unity keeps
    /// it with the application's own data.
    /// </summary>
    public static class Application
    {
        public static string persistentDataPath { get; internal set; } = Path.GetFullPath("save");
        public static string streamingAssetsPath => Path.Combine(persistentDataPath, "StreamingAssets");

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.QuitRequested = true;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        static string FilePath => Path.Combine(Application.persistentDataPath, "prefs.json");

        internal static void Load()
        {
            values = File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath))
                : new Dictionary<string, object>();
        }

        // Every change is written at once, so Save has nothing left to do but write again.
        static void Set(string key, object value)
        {
            values[key] = value;
            Save();
        }

        public static void Save() => File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value) => Set(key, value);
    }

    public static class JsonUtility
    {
        // Like Unity's serializer: public fields only, no properties.
        class FieldsOnly : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return objectType.GetFields(BindingFlags.Instance | BindingFlags.Public).Cast<MemberInfo>().ToList();
            }
        }

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new FieldsOnly() };

        public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json, settings);

        public static string ToJson(object obj) => JsonConvert.SerializeObject(obj, settings);
    }
}
