/*
 * Loads each config table once from a Resources JSON array and caches it by row type until Clear
 * is called. GetValue reads one row by id from the cached table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Config tables: Resources Config/&lt;RowClass&gt;.json holds a JSON array of rows, keyed by their int field id.
/// </summary>
public static class PropertyManager
{
    private static readonly Dictionary<Type, IDictionary> _tables = new Dictionary<Type, IDictionary>();

    public static Dictionary<int, T> GetDic<T>() where T : class
    {
        IDictionary table;
        if (_tables.TryGetValue(typeof(T), out table))
        {
            return (Dictionary<int, T>)table;
        }

        Dictionary<int, T> dic = new Dictionary<int, T>();
        TextAsset ta = Resources.Load<TextAsset>("Config/" + typeof(T).Name);
        if (ta == null)
        {
            // A missing file still caches an empty table, so later lookups return null without
            // trying to load again.
            Debug.LogError("配置表不存在:Config/" + typeof(T).Name);
        }
        else
        {
            // T needs a public field named id that converts to int; on a duplicate id, the later
            // row replaces the earlier one.
            System.Reflection.FieldInfo idField = typeof(T).GetField("id");
            foreach (T row in JsonConvert.DeserializeObject<List<T>>(ta.text))
            {
                dic[Convert.ToInt32(idField.GetValue(row))] = row;
            }
        }
        _tables[typeof(T)] = dic;
        return dic;
    }

    public static T GetValue<T>(int id) where T : class
    {
        T value;
        GetDic<T>().TryGetValue(id, out value);
        return value;
    }

    public static void Clear()
    {
        _tables.Clear();
    }
}
