using UnityEngine;

/// <summary>
/// Day bookkeeping: the first start of each day runs the daily resets.
/// </summary>
public class EveryDayManager : SingleBase<EveryDayManager>
{
    private const string LAST_DAY_KEY = "EveryDay_LastDay";
    private const string FIRST_DAY_KEY = "EveryDay_FirstDay";

    public void Init()
    {
        string today = TimeUtil.Today();
        if (!PlayerPrefs.HasKey(FIRST_DAY_KEY))
        {
            PlayerPrefs.SetString(FIRST_DAY_KEY, today);
        }
        if (PlayerPrefs.GetString(LAST_DAY_KEY) != today)
        {
            PlayerPrefs.SetString(LAST_DAY_KEY, today);
            Debug.Log("新的一天:" + today);
            SingleBase<RedPackManager>.Instance().EveryDayOnce();
        }
    }

    /// <summary>
    /// True once the player has come back on a later day than the first one played.
    /// </summary>
    public bool IsAfterDutiful()
    {
        string first = PlayerPrefs.GetString(FIRST_DAY_KEY);
        return first != "" && string.CompareOrdinal(first, TimeUtil.Today()) < 0;
    }
}
