using System;
using UnityEngine;

/// <summary>
/// Times from the game clock (Engine.Now, local time).
/// </summary>
public static class TimeUtil
{
    public static long UnixTimeSecond()
    {
        return BXDateUtil.CurrentMs() / 1000;
    }

    public static string UnixTimeYYYYMMDDHHMMSS(long second)
    {
        return DateTimeOffset.FromUnixTimeSeconds(second).LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss");
    }

    public static string TimeToNextDayHHMMSS()
    {
        DateTime now = Engine.Now;
        TimeSpan left = now.Date.AddDays(1) - now;
        return ((int)left.TotalHours).ToString("00") + ":" + left.Minutes.ToString("00") + ":" + left.Seconds.ToString("00");
    }

    public static string Today()
    {
        return Engine.Now.ToString("yyyy-MM-dd");
    }
}

public static class ConstantsInfoStatic
{
    // A level red packet on level 7, 15, 23, ... opens only after a reward video.
    public static int LevelRedPacketVideoStart = 7;
    public static int LevelRedPacketVideoLoop = 8;

    // Seconds between two lines of the main story in the chat.
    public static float ChatMainWaittime = 1.7f;

    // "a" stands for the number of levels left.
    public static string TutorialPassLevelTips = "再通过a关即可开启主线任务！";
}
