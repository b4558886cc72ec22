/*
 * Turns the device's location into an area code and reports it through one of two callbacks. The
 * constructor stores the callbacks and starts StartGPS on CoroutineManger. StartGPS waits for the
 * location service, reads longitude and latitude, starts GetRequest with a reverse geocode URL,
 * and stops the service. GetRequest pulls regeocode.addressComponent.adcode out of the JSON reply
 * and passes it to the success callback; every failure passes a text message to the failure
 * callback.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

public class ChatLocationUtil
{
    ChatLocationCallback succeed;
    ChatLocationCallback failed;

    public delegate void ChatLocationCallback(string str);

    private string key = "YOUR_AMAP_API_KEY";

    public ChatLocationUtil(ChatLocationCallback succeed, ChatLocationCallback failed)
    {
        this.succeed = succeed;
        this.failed = failed;

        //请求定位
        CoroutineManger.GetInstance().StartCoroutine(StartGPS());
    }

    private string getUrl(string longitude, string latitude)
    {
        string url = BXSDKTools.GetDicString(BXGameConfigManager.Config.param, "GEOCODE_URL");
        // The config entry "GEOCODE_URL" replaces the built-in endpoint when it is not empty; the
        // query puts longitude first, e.g. location=116.4,39.9.
        return (url == "" ? "http://restapi.amap.com/v3/geocode/regeo" : url) + "?key=" + key + "&location=" + longitude + "," + latitude;
    }

    /**
     * 定位
     */
    private IEnumerator StartGPS()
    {
        //  判断平台是否开启定位功能  
        if (!Input.location.isEnabledByUser)
        {
            GetFailed("无位置权限");
            yield break;
        }

        //  开始定位  
        Input.location.Start();

        //  最大定位时间20秒。也就是每隔1秒判断一次，最长判断20次  
        int maxWait = 20;
        // Checks once a second for at most 20 checks while the service is still initializing.
        while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0)
        {
            yield return new WaitForSeconds(1);
            maxWait--;
        }

        //  定位失败（初始化时间大于20秒） 
        if (maxWait < 1)
        {
            Input.location.Stop();
            GetFailed("服务初始化超时");
            yield break;
        }

        //  定位失败（定位服务开启失败） 
        if (Input.location.status == LocationServiceStatus.Failed)
        {
            Input.location.Stop();
            GetFailed("无法确定设备位置");
            yield break;
        }

        //获取经纬度
        String longitude = Input.location.lastData.longitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
        String latitude = Input.location.lastData.latitude.ToString(System.Globalization.CultureInfo.InvariantCulture);

        // The coordinates are already copied into strings, so the service can be stopped while the
        // request is still running.
        CoroutineManger.GetInstance().StartCoroutine(GetRequest(getUrl(longitude, latitude)));

        //  停止服务 
        Input.location.Stop();
    }


    IEnumerator GetRequest(string uri)
    {
        using (UnityWebRequest webRequest = UnityWebRequest.Get(uri))
        {
            //Send the request then wait here until it returns
            yield return webRequest.SendWebRequest();

            //Parse the incoming data
            string jsonString = webRequest.downloadHandler.text;

            // Only network errors are caught here; an HTTP error reply goes on to parsing and
            // usually ends in the invalid-result path.
            if (webRequest.isNetworkError)
            {
                GetFailed("网络错误无法逆地理查询");
            }
            else
            {
                //解析获取到的city码
                string adcode = null;
                // Any exception while parsing the text or indexing the three keys leaves adcode
                // null.
                try
                {
                    var jd = LitJson.JsonMapper.ToObject(jsonString);

                    adcode = jd["regeocode"]["addressComponent"]["adcode"].ToString();
                }
                catch (Exception)
                {
                    adcode = null;
                }

                if (adcode == null)
                {
                    GetFailed("逆地理查询结果无效");
                }
                else
                {
                    GetSucceed(adcode);
                }
            }
        }
    }

    private void GetFailed(string text)
    {
        failed(text);
    }

    private void GetSucceed(string text)
    {
        succeed(text);
    }
}
