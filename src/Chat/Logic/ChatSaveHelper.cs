using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Saved chat progress, kept as one JSON value in PlayerPrefs.
/// </summary>
public class ChatSaveHelper
{
    /// <summary>
    /// A saved line of the family group: its row, sender, claim state, time and a system card's values.
    /// </summary>
    public class Line
    {
        public int row;
        public int user;
        public bool getted;
        public long time;
        public int gold;
        public double value;
    }

    private class Data
    {
        public string city = "";
        public string chosenCity = "";
        public Dictionary<string, int> users = new Dictionary<string, int>();
        public int lastUser = -1;
        public List<string> worldGetted = new List<string>();
        public int mainShown;
        public long mainTime;
        public List<int> mainDone = new List<int>();
        public List<Line> family = new List<Line>();
        public string signDay = "";
        public int signDays;
        public string watchDay = "";
        public int watchAwards;
    }

    private const string KEY = "chat_save";

    private static Data Load()
    {
        string json = PlayerPrefs.GetString(KEY, "");
        return string.IsNullOrEmpty(json) ? new Data() : JsonConvert.DeserializeObject<Data>(json);
    }

    private static void Save(Data data)
    {
        PlayerPrefs.SetString(KEY, JsonConvert.SerializeObject(data));
        PlayerPrefs.Save();
    }

    private static string Today()
    {
        return DateTimeOffset.FromUnixTimeSeconds(TimeUtil.UnixTimeSecond()).ToLocalTime().ToString("yyyyMMdd");
    }

    private static string Yesterday()
    {
        return DateTimeOffset.FromUnixTimeSeconds(TimeUtil.UnixTimeSecond()).ToLocalTime().AddDays(-1).ToString("yyyyMMdd");
    }

    #region Access
    public static string Access_GetCity()
    {
        string city = Load().city;
        return string.IsNullOrEmpty(city) ? ChatCityManager.DefaultCity() : city;
    }

    public static void Access_SetCity(string city)
    {
        Data data = Load();
        data.city = city;
        Save(data);
    }

    /// <summary>
    /// After locating: a city the player chose earlier wins over the located one.
    /// </summary>
    public static void Access_CityInitFinished()
    {
        Data data = Load();
        if (!string.IsNullOrEmpty(data.chosenCity))
        {
            data.city = data.chosenCity;
            Save(data);
        }
    }

    /// <summary>
    /// A web account's local user (name and head when it has none), handed out in turn from the
    /// configured user range and kept.
    /// </summary>
    public static int Access_GetUserId(string account)
    {
        Data data = Load();
        int id;
        if (account != null && data.users.TryGetValue(account, out id))
            return id;
        id = ChatConfigHelper.UserNextId(data.lastUser);
        data.lastUser = id;
        if (account != null)
            data.users[account] = id;
        Save(data);
        return id;
    }

    /// <summary>
    /// A watched video or opened red packet: the first System_Award_Count of a day each post an
    /// award card in the family group.
    /// </summary>
    public static void Access_WatchSucceed()
    {
        Data data = Load();
        string today = Today();
        if (data.watchDay != today)
        {
            data.watchDay = today;
            data.watchAwards = 0;
        }
        if (data.watchAwards >= ChatConfigHelper.System_Award_Count)
            return;
        data.watchAwards++;
        Save(data);
        SingleBase<ChatManager>.Instance().AddSystem(ChatSystemType.Award, data.watchAwards);
    }
    #endregion

    #region City
    public static void City_ChangeCity()
    {
        Data data = Load();
        data.chosenCity = data.city;
        Save(data);
    }
    #endregion

    #region World
    public static bool World_IsHongbaoGetted(int id, long time)
    {
        return Load().worldGetted.Contains(id + "_" + time);
    }

    public static void World_SetHongbaoGetted(int id, long time)
    {
        Data data = Load();
        data.worldGetted.Add(id + "_" + time);
        Save(data);
    }
    #endregion

    #region Main
    public static int Main_Shown()
    {
        return Load().mainShown;
    }

    public static long Main_Time()
    {
        return Load().mainTime;
    }

    public static void Main_Add(long time)
    {
        Data data = Load();
        data.mainShown++;
        data.mainTime = time;
        Save(data);
    }

    private static int Main_LatestId(Data data)
    {
        return ChatConfigHelper.Main_Left + data.mainShown - 1;
    }

    public static bool Main_IsDone(int id)
    {
        return Load().mainDone.Contains(id);
    }

    /// <summary>
    /// The story's latest line, its red packet, has been opened: the talk redraws it.
    /// </summary>
    public static void Main_SetGetted()
    {
        Data data = Load();
        int id = Main_LatestId(data);
        if (!data.mainDone.Contains(id))
            data.mainDone.Add(id);
        Save(data);
        ChatInputHelper.UpdateMessage(GroupType.Main);
    }

    /// <summary>
    /// Plays the level of the story's latest line, its help link.
    /// </summary>
    public static void Main_LevelEnter()
    {
        ChatMsgPO po = ChatMsgHelper.MsgPoAt(Main_LatestId(Load()));
        if (po != null && po.type == (int)ChatType.Link)
            UIUtils.MainToChatBattle(po.num);
    }

    /// <summary>
    /// The level of the story's latest line, its help link, is won: the story goes on.
    /// </summary>
    public static void Main_LevelSucceed()
    {
        Data data = Load();
        int id = Main_LatestId(data);
        ChatMsgPO po = ChatMsgHelper.MsgPoAt(id);
        if (po != null && po.type == (int)ChatType.Link && !data.mainDone.Contains(id))
        {
            data.mainDone.Add(id);
            Save(data);
        }
    }
    #endregion

    #region Family
    public static List<Line> Family_Lines()
    {
        return Load().family;
    }

    public static void Family_Add(Line line)
    {
        Data data = Load();
        data.family.Add(line);
        Save(data);
    }

    public static void Family_SetGetted(int index)
    {
        Data data = Load();
        if (index < 0 || index >= data.family.Count)
            return;
        data.family[index].getted = true;
        Save(data);
    }
    #endregion

    #region System
    public static void System_AddCash(float money)
    {
        SingleBase<ChatManager>.Instance().AddSystem(ChatSystemType.Cash, Math.Round(money, 2));
    }

    /// <summary>
    /// The first call of a day counts the day (days in a row, or 1 after a gap) and returns it; later
    /// calls that day return 0.
    /// </summary>
    public static int System_SignToday()
    {
        Data data = Load();
        string today = Today();
        if (data.signDay == today)
            return 0;
        data.signDays = data.signDay == Yesterday() ? data.signDays + 1 : 1;
        data.signDay = today;
        Save(data);
        return data.signDays;
    }
    #endregion
}
