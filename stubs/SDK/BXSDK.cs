// Stands in for the maker's SDK entry points (BXSDK, BXSDKTools, BXGameConfigManager, BXSDKUserManager,
// BXSDKGlobalManager, BXUserInfo, TeldanexManager): sign-in answers with the setting stub.login, online
// parameters come from the "online" section of settings.json, game settings from its "param" section;
// device and web-page calls only note what they did (Debug.Log goes to stderr).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class BXSDK
{
    /// <summary>Signs in when the setting stub.login is 1 and answers (1, desc, user) next frame; else (0, desc, null).</summary>
    public static void Login(Action<int, string, BXUserInfo> callback, string version)
    {
        Debug.Log("[SDK] login, version " + version);
        bool ok = SdkSettings.GetInt("stub", "login", 1) == 1;
        BXUserInfo info = ok ? TeldanexRedPacketManager.Instance.SignIn() : null;
        Engine.Post(() =>
        {
            callback(ok ? 1 : 0, ok ? "登录成功" : "未登录", info);
            // The red-packet service announces its user, so balances are redrawn.
            if (ok)
                NotificationCenter.DefaultCenter().PostNotification("redpack_NOTIF_REFRESH_USER");
        });
    }

    /// <summary>Online parameters are read from the settings file; the reply comes next frame.</summary>
    public static void RequestOLParameter(Action<int, string> callback)
    {
        Engine.Post(() => callback(1, "ok"));
    }

    /// <summary>The online parameter as an int; -1 when it is unset or not a number.</summary>
    public static int GetOLIntParameter(string key)
    {
        return SdkSettings.GetInt("online", key, -1);
    }

    /// <summary>The online parameter as text; "" when it is unset.</summary>
    public static string GetOLStrParameter(string key)
    {
        return SdkSettings.Get("online", key);
    }

    public static void Vibrate(int milliseconds)
    {
        Debug.Log("[device] vibrate " + milliseconds + " ms");
    }

    public static void ShowPrivacy()
    {
        Debug.Log("[page] privacy policy");
    }

    public static void ShowUserAgreement()
    {
        Debug.Log("[page] user agreement");
    }

    public static void OpenChannelComment()
    {
        Debug.Log("[page] app store comment");
    }
}

public static class BXSDKTools
{
    /// <summary>The value of key, or "" when the dictionary lacks it.</summary>
    public static string GetDicString(Dictionary<string, string> dic, string key)
    {
        return dic != null && dic.TryGetValue(key, out string value) && value != null ? value : "";
    }
}

public class BXGameConfig
{
    public Dictionary<string, string> param;
}

public static class BXGameConfigManager
{
    /// <summary>The game's settings: the "param" section of settings.json.</summary>
    public static BXGameConfig Config
    {
        get { return new BXGameConfig { param = SdkSettings.Section("param") }; }
    }
}

public class BXSDKUserManager
{
    public static BXSDKUserManager Instance { get; } = new BXSDKUserManager();
}

public class BXSDKGlobalManager
{
    public static BXSDKGlobalManager Instance { get; } = new BXSDKGlobalManager();

    /// <summary>The exit dialog: the player confirms, onExit runs and the app quits.</summary>
    public void SdkExit(Action onExit)
    {
        Debug.Log("[SDK] exit dialog: confirmed");
        if (onExit != null)
        {
            onExit();
        }
        Application.Quit();
    }
}

/// <summary>The signed-in user the SDK hands to sign-in and bind callbacks.</summary>
public class BXUserInfo
{
}

public class TeldanexManager
{
    public static TeldanexManager Instance { get; } = new TeldanexManager();

    /// <summary>The server's time: the game clock.</summary>
    public DateTime GetServiceTime()
    {
        return Engine.Now;
    }

    public DateTime GetYesterdayTime()
    {
        return Engine.Now.AddDays(-1);
    }
}
