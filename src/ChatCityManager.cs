/*
 * Maps area codes to supported cities and derives the city channel name from the saved city. Init
 * loads the ChatCityPO entries into a code-to-name table, a name-to-description table and
 * CityList. InitCityConnect asks ChatLocationUtil for an area code, saves the matching city on
 * success, and in both outcomes marks city setup finished and calls ChatChannelManager.Connect.
 * ChangeCity leaves the old city channel before saving the new city, because CityChannelName is
 * read from the saved value.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatCityManager : SingleBase<ChatCityManager>
{
    //城市列表
    private Dictionary<string, string> codeToCity = new Dictionary<string, string>();
    private Dictionary<string, string> cityToDesc = new Dictionary<string, string>();
    public List<string> CityList = new List<string>();

    public static string DefaultCity()
    {
        // The default city is the name of the ChatCityPO stored under key 1.
        return PropertyManager.GetValue<ChatCityPO>(1).name;
    }

    public void Init()
    {
        int count = PropertyManager.GetDic<ChatCityPO>().Count;
        // Entries are read with keys 1 to count, so the keys must run without gaps.
        for (int i = 0; i < count; i++)
        {
            ChatCityPO chatCityPO = PropertyManager.GetValue<ChatCityPO>(i + 1);
            //加入城市code对照表
            codeToCity[chatCityPO.code] = chatCityPO.name;
            //加入城市文字对照表
            cityToDesc[chatCityPO.name] = chatCityPO.des;
            //加入城市列表
            CityList.Add(chatCityPO.name);
        }
    }

    /**
    * 本地存储当前城市
    */
    string CurrnetCity
    {
        get => ChatSaveHelper.Access_GetCity();
        set => ChatSaveHelper.Access_SetCity(value);
    }

    //转化code为支持的城市，没匹配到，则默认城市
    private string GetCityFromCode(string code)
    {
        //code转化为省级别
        if (code.Length > 2)
        {
            code = code.Substring(0, 2);
            string city;
            if (codeToCity.TryGetValue(code, out city))
            {
                return city;
            }
        }
        return DefaultCity();
    }

    public string GetDescFromCity(string city)
    {
        string desc;
        if (cityToDesc.TryGetValue(city, out desc))
        {
            return desc;
        }
        // Needs Init to have run, so that the default city has a description; otherwise this call
        // would keep retrying the same lookup.
        return GetDescFromCity(DefaultCity());
    }

    public string CurrentCityDesc => GetDescFromCity(CurrnetCity);

    /// <summary>
    /// Channel names are "release_world" and "release_" followed by the saved city name.
    /// </summary>
    private string ChannelPre => "release_";
    //世界聊天
    public string WorldChannelName => ChannelPre + "world";

    public string CityChannelName => ChannelPre + CurrnetCity;

    /**
     * 更换聊天频道
     * @param   newCity 城市
     */
    public void ChangeCity(string newCity)
    {
        // The quit must run before the new city is saved; afterwards CityChannelName already names
        // the new channel.
        ChatSocketManager.Instance().QuitChannel(CityChannelName);
        CurrnetCity = newCity;
        //标记进行了换城
        ChatSaveHelper.City_ChangeCity();
        ChatSocketManager.Instance().JoinChannel(CityChannelName, true, false, 50);
        //广播刷新城市
        NotificationCenter.DefaultCenter().PostNotification(NotifName.CHAT_CITY_CHANGED);
        UIUtils.ShowAutoTip("更换成功");
    }

    /**
     *  初始化获取城市
     */
    public void InitCityConnect()
    {
        // On failure the saved city is left as it was, and the connection still starts.
        new ChatLocationUtil((result) =>
        {
            //成功时回调
            string defaultCity = GetCityFromCode(result);
            CurrnetCity = defaultCity;
            InitConnectChannel();
            Debug.Log("获取城市成功：" + defaultCity);
        }, (errorCode) =>
        {
            //失败时回调
            InitConnectChannel();
            Debug.Log("获取城市失败：" + errorCode + "。使用默认城市");
        });
    }

    private void InitConnectChannel()
    {
        ChatSaveHelper.Access_CityInitFinished();
        ChatChannelManager.GetInstance().Connect();
    }

}
