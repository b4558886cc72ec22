/*
 * Wraps LitJson's JsonMapper, converting objects to JSON text and JSON text back to T.
 */
using UnityEngine;

public class JsonManager
{
    public static string JsonVoToString(object value)
    {
        return LitJson.JsonMapper.ToJson(value);
    }

    public static T StringToVO<T>(string name)
    {
        return LitJson.JsonMapper.ToObject<T>(name);
    }
}
