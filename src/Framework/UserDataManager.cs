/*
 * Keeps the player record and the tutorial record as JSON strings in PlayerPrefs, each read lazily
 * once and then returned as the same object. Callers change the returned objects in place. The
 * currency and Record helpers save right away; other changes need SaveUser or SaveTutorial. Saving
 * the user also folds this session's play time into onlineTime.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

public enum CurrencyType
{
    gold = 1,
}

/// <summary>
/// The player's saved record. level is the next level to play, so a new player starts at 1.
/// The first hero and the first house (id 1) are owned from the start.
/// </summary>
public class UserData
{
    public int level = 1;
    public int page = 0;
    public int vibrate = 1;
    public bool isOpenComment = false;
    public Dictionary<CurrencyType, int> currency = new Dictionary<CurrencyType, int>();
    public List<int> heroIds = new List<int> { 1 };
    public List<int> houseIds = new List<int> { 1 };
    public List<int> teacherIds = new List<int>();
    public List<int> examIds = new List<int>();
    public int onlineTime = 0;
    public List<int> onlineRewardIds = new List<int>();
}

/// <summary>
/// Tutorial progress: level is the int value of the current TutorialType, money the new-player red packet.
/// </summary>
public class TutorialData
{
    public int level = 0;
    public float money = 0;
}

/// <summary>
/// The player's data, kept as JSON in PlayerPrefs.
/// </summary>
public static class UserDataManager
{
    private const string USER_KEY = "UserData";
    private const string TUTORIAL_KEY = "TutorialData";

    /// <summary>
    /// Replace makes Json.NET assign the saved lists instead of appending to the defaults, so a
    /// saved heroIds of [1,3] loads as [1,3], not [1,1,3].
    /// </summary>
    private static readonly JsonSerializerSettings _settings = new JsonSerializerSettings
    {
        ObjectCreationHandling = ObjectCreationHandling.Replace
    };

    private static UserData _user;
    private static TutorialData _tutorial;
    /// <summary>
    /// The realtimeSinceStartup value at the last save or at the first load; play time after this
    /// point is not yet in onlineTime.
    /// </summary>
    private static float _onlineStart;

    public static UserData User
    {
        get
        {
            if (_user == null)
            {
                _user = Read<UserData>(USER_KEY);
                _onlineStart = Time.realtimeSinceStartup;
            }
            return _user;
        }
    }

    private static T Read<T>(string key) where T : new()
    {
        if (PlayerPrefs.HasKey(key))
        {
            // Invalid JSON throws from here; a stored literal null falls through to a fresh
            // default.
            T data = JsonConvert.DeserializeObject<T>(PlayerPrefs.GetString(key), _settings);
            if (data != null)
            {
                return data;
            }
        }
        // With no key, a new object with its field defaults is returned.
        return new T();
    }

    public static void SaveUser()
    {
        // Adds the time since _onlineStart and restarts the count, so each second is stored once.
        // For example, onlineTime 100 plus 30 s since the last save stores 130.
        User.onlineTime = OnlineRewardTime();
        _onlineStart = Time.realtimeSinceStartup;
        // Uses _user directly, since reading User on the line above has already loaded it.
        PlayerPrefs.SetString(USER_KEY, JsonConvert.SerializeObject(_user));
    }

    public static int GetCurrency(CurrencyType type)
    {
        int value;
        User.currency.TryGetValue(type, out value);
        return value;
    }

    public static void AddCurrency(CurrencyType type, int num)
    {
        // A type never set counts as 0, so adding 5 to missing gold stores 5.
        User.currency[type] = GetCurrency(type) + num;
        SaveUser();
    }

    /// <summary>
    /// Takes what there is, never going below 0.
    /// </summary>
    public static void SubCurrency(CurrencyType type, int num)
    {
        // For example, 3 gold minus 5 stores 0.
        User.currency[type] = System.Math.Max(0, GetCurrency(type) - num);
        SaveUser();
    }

    private static void Record(List<int> list, int id)
    {
        // Duplicates are ignored, and nothing is saved for them.
        if (!list.Contains(id))
        {
            list.Add(id);
            SaveUser();
        }
    }

    private static int Last(List<int> list)
    {
        // Returns the most recently recorded id, or 0 when the list is empty.
        return list.Count > 0 ? list[list.Count - 1] : 0;
    }

    public static void RecordHeroId(int id) { Record(User.heroIds, id); }
    public static void RecordHouseId(int id) { Record(User.houseIds, id); }
    public static void RecordTeacherId(int id) { Record(User.teacherIds, id); }
    public static void RecordExamId(int id) { Record(User.examIds, id); }

    public static int LastHeroInfoId() { return Last(User.heroIds); }
    public static int LastHouseInfoId() { return Last(User.houseIds); }
    public static int LastTeacherInfoId() { return Last(User.teacherIds); }
    public static int LastExamInfoId() { return Last(User.examIds); }

    public static bool IsOverHeroList(int id) { return User.heroIds.Contains(id); }
    public static bool IsOverHouseList(int id) { return User.houseIds.Contains(id); }
    public static bool IsOverTeacherList(int id) { return User.teacherIds.Contains(id); }
    public static bool IsOverExamList(int id) { return User.examIds.Contains(id); }

    /// <summary>
    /// Seconds played in all sessions: the saved total plus this session since the last save.
    /// </summary>
    public static int OnlineRewardTime()
    {
        // Truncated to whole seconds; for example, 100 saved plus 42.9 s gives 142.
        return User.onlineTime + (int)(Time.realtimeSinceStartup - _onlineStart);
    }

    public static bool IsGetOnlineReward(int id)
    {
        return User.onlineRewardIds.Contains(id);
    }

    public static TutorialData GetTutorialData()
    {
        if (_tutorial == null)
        {
            _tutorial = Read<TutorialData>(TUTORIAL_KEY);
        }
        return _tutorial;
    }

    public static void SaveTutorial()
    {
        // Tutorial changes are written only here; SaveUser does not save them.
        PlayerPrefs.SetString(TUTORIAL_KEY, JsonConvert.SerializeObject(GetTutorialData()));
    }
}
