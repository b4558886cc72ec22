// Stands in for the maker's SDK configuration: reads Resources Config/settings.json
// ({ "param": game settings, "online": online parameters, "stub": stand-in settings }) and lets a
// settings.json in the data folder (Application.persistentDataPath) override single keys.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;
using UnityEngine;

internal static class SdkSettings
{
    static JObject _base;
    static string _overridePath;
    static DateTime _overrideTime;
    static JObject _override;

    static JObject Override()
    {
        string path = Path.Combine(Application.persistentDataPath ?? "", "settings.json");
        DateTime time = File.Exists(path) ? File.GetLastWriteTimeUtc(path) : DateTime.MinValue;
        if (path != _overridePath || time != _overrideTime)
        {
            _overridePath = path;
            _overrideTime = time;
            _override = time == DateTime.MinValue ? new JObject() : JObject.Parse(File.ReadAllText(path));
        }
        return _override;
    }

    public static Dictionary<string, string> Section(string section)
    {
        if (_base == null)
        {
            TextAsset asset = Resources.Load<TextAsset>("Config/settings");
            _base = asset != null ? JObject.Parse(asset.text) : new JObject();
        }
        var result = new Dictionary<string, string>();
        foreach (JObject root in new[] { _base, Override() })
        {
            if (root[section] is JObject values)
            {
                foreach (var pair in values)
                {
                    result[pair.Key] = pair.Value.ToString();
                }
            }
        }
        return result;
    }

    public static string Get(string section, string key, string def = "")
    {
        return Section(section).TryGetValue(key, out string value) ? value : def;
    }

    public static int GetInt(string section, string key, int def)
    {
        return int.TryParse(Get(section, key), out int value) ? value : def;
    }

    public static float GetFloat(string section, string key, float def)
    {
        return float.TryParse(Get(section, key), System.Globalization.NumberStyles.Float,
            System.Globalization.CultureInfo.InvariantCulture, out float value) ? value : def;
    }
}
