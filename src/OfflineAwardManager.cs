/*
 * Watches the app going to and coming back from the background. On leaving, it records a
 * millisecond timestamp and, unless a rewarded video is playing, reports a stage exit. On
 * returning after at least 30 seconds away, again only when no video is playing, it shows an
 * interstitial ad. It also holds generic helpers that save and load objects as DataContract JSON
 * in PlayerPrefs, keyed by the type name plus newEditionId.
 */
using Newtonsoft.Json;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class OfflineAwardManager : SingleMonoBase<OfflineAwardManager>
{

    /// <summary>
    /// Zero means no pause is pending; it is set on pause and cleared on every resume, so a resume
    /// with no recorded pause never counts as a return.
    /// </summary>
    private long lastTime=0;


    void OnApplicationPause(bool pause)
    {

        if (pause)
        {
            Debug.Log("进入后台");
            if (!ADDataManager.IsPlayVideo)
            {
                Statistics.ExitStage();
            }
            lastTime = BXDateUtil.CurrentMs();
        }
        else
        {
            bool isBack = false;
            if (lastTime > 0)
            {
                // Integer division truncates, so 29999 ms gives 29 and shows no ad, while 30000 ms
                // gives 30 and does.
                if ((BXDateUtil.CurrentMs() - lastTime) / 1000 >= 30)
                {
                    isBack = true;
                }
                
            }
            if (!ADDataManager.IsPlayVideo&&isBack)
            {
                ADDataManager.ShowInterstialAd();
            }
            lastTime = 0;
        }
       

    }


    /// <summary>
    /// Appended to every storage key; changing it makes DataRead miss earlier saves and fall back
    /// to a fresh new T().
    /// </summary>
    static string newEditionId = "1";
    private T DataRead<T>() where T : new()
    {

        string key = typeof(T).ToString() + newEditionId;
        if (PlayerPrefs.HasKey(key))
        {
            T wayData = JsonToObject<T>(PlayerPrefs.GetString(key));
            Debug.Log("读取离线数据成功!");
            return wayData;
        }
        return new T();
    }

    private void DataSave<T>(T t)
    {
        string jsonText = ObjectToJSON(t);

        PlayerPrefs.SetString(typeof(T).ToString() + newEditionId, jsonText);
        Debug.Log("存储离线时间成功");
    }

    public static T JsonToObject<T>(string jsonText)
    {
        //将json数据转化为对象类型
        DataContractJsonSerializer deseralizer = new DataContractJsonSerializer(typeof(T));
        T so;
        using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonText)))
        {
            so = (T)deseralizer.ReadObject(ms);
            ms.Dispose();
        }

        return so;

    }

    /// <summary>
    /// Object数据转换String
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string ObjectToJSON<T>(T obj)
    {
        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
        string json = string.Empty;
        using (MemoryStream ms = new MemoryStream())
        {
            serializer.WriteObject(ms, obj);
            ms.Seek(0, 0);
            using (StreamReader sr = new StreamReader(ms))
            {
                json = sr.ReadToEnd();
            }
        }
        return json;
    }

}
