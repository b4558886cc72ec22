/*
 * Loads level and idiom data stored as JSON text assets in the prototype bundle, and writes edited
 * levels back out as JSON files. Init fills the static IdiomJObj from the wordInfo asset.
 * LoadLevelData reads level_<id> into a LevelData through JsonUtility and shuffles its answer
 * list. SaveJson serializes a LevelData into the streaming assets folder.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Text;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

public class LevelDataManager : SingleBase<LevelDataManager>
{
    public static int panelSize = 9;
    public static JObject IdiomJObj = null;
    private static string _bundleName = "prototype";
    private static string _path = "Data/LevelData/";
    private static string _idiomPath = "Data/IdiomData/";

    public void Init()
    {        
        IdiomJObj = GetIdiomJsonObj(_idiomPath, "wordInfo");
    }
    /// <summary>
    /// 读取json数据
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    private JObject GetIdiomJsonObj(string path, string fileName)
    {
        // A missing asset, or one without bytes, logs an error and yields null, which leaves
        // IdiomJObj null after Init.
        TextAsset ta = ResourceManagerCenter.GetInstance().LoadAssetToMemory<TextAsset>(path + fileName, _bundleName);

        if (ta == null || ta.bytes == null)
        {
            Debug.LogError("LoadLevel Data error:"+fileName);
            return null;
        }

        // The untyped Newtonsoft result is cast to JObject, so the asset's root must be a JSON
        // object; an array root throws InvalidCastException.
        return (JObject)JsonConvert.DeserializeObject(ta.text);
    }

    /// <summary>
    /// 读取关卡数据
    /// </summary>
    public LevelData LoadLevelData(int id,bool sort = true)
    {        
        // For id 12 this loads Data/LevelData/level_12 from the bundle.
        string fileName = "level_" + id;
        LevelData jo = GetJsomData<LevelData>(_path, fileName);
        if (sort && jo != null)
        {
            jo.answer = RandomSortList(jo.answer);
        }
        return jo;
    }

    /// <summary>
    /// Inserting each item at a random index from 0 to the current count builds a random
    /// permutation in a new list and leaves the input unchanged. For a, b, c: a goes in first, b
    /// lands before or after it, and c lands in any of three slots.
    /// </summary>
    public List<T> RandomSortList<T>(List<T> ListT)
    {
        System.Random random = new System.Random();
        List<T> newList = new List<T>();
        foreach (T item in ListT)
            newList.Insert(random.Next(newList.Count + 1), item);
        return newList;
    }

    private T GetJsomData<T>(string path, string fileName) where T : class
    {
        TextAsset ta = ResourceManagerCenter.GetInstance().LoadAssetToMemory<TextAsset>(path + fileName, _bundleName);

        if (ta == null || ta.bytes == null)
        {
            Debug.LogError("LoadLevel Data error:" + fileName);
            return default(T);
        }

        // JsonUtility fills public fields by name, so LevelData field names must match the JSON
        // keys.
        return JsonUtility.FromJson<T>(ta.text);
    }

    public void SaveJson(LevelData _levelData)
    {
        if (_levelData != null)
        {
            // For id 12 this writes Leveldata/level_12.json under streamingAssetsPath.
            string path = Application.streamingAssetsPath + "/Leveldata/level_" + _levelData.id + ".json";
            string json = JsonUtility.ToJson(_levelData);

            //创建文件的目录
            string dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            //创建文件            
            if (!File.Exists(path))
            {
                using (FileStream fs = File.Create(path))
                {
                    StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);

                    try
                    {
                        sw.Write(json);
                        sw.Close();
                        fs.Close();
                        fs.Dispose();

                    }
                    catch (IOException ex)
                    {
                        Debug.Log(ex.Message);
                    }
                }
            }
            else
            {
                File.WriteAllText(path, json);
            }           
            Debug.Log("保存成功");
        }
        else
        {
            Debug.LogError("json data nill");
        }

    }
}
public class LevelData
{
    public string id = "";
    public List<string> word = new List<string>();
    public List<string> idiom = new List<string>();
    public List<int> posx = new List<int>();
    public List<int> posy = new List<int>();
    public List<int> answer = new List<int>();    
}

//成语
public class IdiomData
{
    public string pron = "";
    public string source = "";
    public string expl = "";
}
