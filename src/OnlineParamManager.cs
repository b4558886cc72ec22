/*
 * Turns remotely configured online parameters, read by key through BXSDK, into typed switches,
 * thresholds and frequencies for ads, red packets, chat and prompts. Each getter reads its
 * parameter at call time, so a changed value reaches callers with no caching. An integer value of
 * -1 is treated as unset and replaced by a built-in default. Many switches are also forced on or
 * off by the SDK test mode or by the channel check in IsHuaweiTestMode. The helpers at the bottom
 * set the shared conventions: default-on switches, default-off switches, integers with defaults,
 * and floats parsed from strings.
 */
using System;
using UnityEngine;
using System.Security;

public class OnlineParamManager : SingleBase<OnlineParamManager>
{


    public const string teldanexSdkTestMode = "teldanexSdkTestMode";

    public const string OPEN_REDPACKET = "OPEN_REDPACKET";

    public const string OPEN_ATM_RED = "OPEN_ATM_RED";

    /// <summary>
    /// The remote key is the string value, which ends in STIME while the constant name ends in
    /// SHOWTIME; configuration must use the string as written.
    /// </summary>
    public const string BTN_RED_CLOSE_DELAY_SHOWTIME = "BTN_RED_CLOSE_DELAY_STIME";

    public const string OPEN_AD_GUIDE_SWITCH = "OPEN_GUIDE_SWITCH";

    public const string WINDOW_SHOW_INSTER_AD_COUNT = "WINDOW_SHOW_INSTER_AD_COUNT";

    public const string WINDOW_SHOW_NAVICE_AD_COUNT = "WINDOW_SHOW_NAVICE_AD_COUNT";

    public const string BTN_VIDEO_CLOSE_DELAY_SHOWTIME = "BTN_VIDEO_CLOSE_DELAY_SHOWTIME";

    public const string OPEN_SHIELD_ALLAD = "OPEN_SHIELD_ALLAD";

    public const string LEVEL_REDPACK_POPUP = "LEVEL_REDPACK_POPUP";
    public const string LEVEL_REDPACK_POPUP_LOOP = "LEVEL_REDPACK_POPUP_LOOP";

    public const string SET_SPLASH_ACTIVITY_ON_LEVEL = "SET_SPLASH_ACTIVITY_ON_LEVEL";

    public const string POPUP_APPSTORE_COMMENT = "POPUP_APPSTORE_COMMENT";

    public const string OPEN_DOUBLE_GOLD_AND_RED = "OPEN_DOUBLE_GOLD_AND_RED";

    public const string OPEN_AUTO_VIDEO = "OPEN_AUTO_VIDEO";

    public const string OPEN_FORCE_AUTO_VIDEO = "OPEN_FORCE_AUTO_VIDEO";

    #region   激励视频播放处理

    /// <summary>
    /// The remote keys are the string values, which differ from the constant names (for example the
    /// OPEN_ prefix on the LEVEL keys), so the configuration must match the strings exactly.
    /// </summary>
    public const string AUTO_PLAY_VIDEO_LEVEL = "OPEN_AUTO_PLAY_VIDEO_LEVEL";
    public const string AUTO_PLAY_VIDEO_LOOP = "AUTO_PLAY_VIDOE_LOOP";

    public const string AUTO_PLAY_VIDEO_LEVEL2 = "OPEN_AUTO_PLAY_VIDEO_LEVEL2";
    public const string AUTO_PLAY_VIDEO_LOOP2 = "AUTO_PLAY_VIDOE_LOOP2";

    public const string AUTO_PLAY_VIDEO_LEVEL3 = "OPEN_AUTO_PLAY_VIDEO_LEVEL3";
    public const string AUTO_PLAY_VIDEO_LOOP3 = "AUTO_PLAY_VIDOE_LOOP3";

    public const string AUTO_PLAY_VIDEO_LEVEL4 = "OPEN_AUTO_PLAY_VIDEO_LEVEL4";
    public const string AUTO_PLAY_VIDEO_LOOP4 = "AUTO_PLAY_VIDOE_LOOP4";

    #endregion

    /// <summary>
    /// 屏蔽讨论群
    /// </summary>
    public const string SHIELD_CHAT_GROUP = "SHIELD_CHAT_GROUP";

    /// <summary>
    /// 是否开启游戏引导激励广告
    /// </summary>
    public const string GAME_TIP_OPEN_LEVEL = "GAME_TIP_OPEN_LEVEL";

    /// <summary>
    /// 考题奖励次数
    /// </summary>
    public const string GAME_TIP_EXAM_AWARD = "GAME_TIP_EXAM_AWARD";

    public const string GAME_TIP_VIDEO_EXTRA_AWARD = "GAME_TIP_VIDEO_EXTRA_AWARD";

    public const string AUTO_CONSUME_LIST = "AUTO_CONSUME_LIST";

    public const string AUTO_AWARD_PLAY_MAX = "AUTO_AWARD_PLAY_MAX";

    public const string CHAT_PASS_LEVEL = "CHAT_PASS_LEVEL";

    public const string OPEN_TELDANEX_CROSS = "OPEN_TELDANEX_CROSS";

    public const string OPEN_SEND_MSG_ACCESS= "SEND_MSG_ACCESS";

    /// <summary>
    /// Returns the raw string with no default applied; interpreting it is left to the caller.
    /// </summary>
    public string GetAutoConsumeList()
    {
        return BXSDK.GetOLStrParameter(AUTO_CONSUME_LIST);
    }

    public int GetAutoPlayAwardADMax()
    {
        return GetIntParamDef(AUTO_AWARD_PLAY_MAX, 8);
    }

    public int GetSendMsgAccess()
    {
        return GetIntParamDef(OPEN_SEND_MSG_ACCESS, 20);
    }

    /// <summary>
    /// Test mode forces false. Outside test mode the switch is default-off, so it is true only for
    /// a configured value other than 0 and -1.
    /// </summary>
    public bool IsOpenTeldanexCross()
    {
        if(IsTeldanexSdkTestMode())
        {
            
            return false;
        }
        return IsOpenDataDefOff(OPEN_TELDANEX_CROSS);
    }



    /// <summary>
    /// Default-on: an unset key counts as test mode, so only an explicit 0 turns test mode off and
    /// releases the switches that depend on it.
    /// </summary>
    public bool IsTeldanexSdkTestMode()
    {
        return IsOpenDataDefOn(teldanexSdkTestMode);
    }


    /// <summary>
    /// Requires the red packet feature first, so a configured 1 here has no effect while
    /// IsOpenRedPacket is false.
    /// </summary>
    public bool IsOpenDoubleGoldAndRed()
    {
        if (!IsOpenRedPacket())
        {
            return false;
        }
        return IsOpenDataDefOff(OPEN_DOUBLE_GOLD_AND_RED);
    }

    public int GetChatPassLevel()
    {
        return GetIntParamDef(CHAT_PASS_LEVEL,6);
    }


    public bool IsForceAutoPlayVideo()
    {
        return IsOpenDataDefOff(OPEN_FORCE_AUTO_VIDEO);
    }

    /// <summary>
    /// Test mode returns the fixed level 10000; otherwise an unset value falls back to level 10.
    /// </summary>
    public int AutoPlayVideoLevel()
    {

        if (IsTeldanexSdkTestMode()) return 10000;
        int level= BXSDK.GetOLIntParameter(AUTO_PLAY_VIDEO_LEVEL);
        if (level == -1)
        {
            level= 10;
        }
        return level;
    }

    /// <summary>
    /// Test mode returns 10000; otherwise delegates to AutoPlayerVideoLevel with the player's
    /// current level.
    /// </summary>
    public int AutoPlayVideoLoop()
    {
        if (IsTeldanexSdkTestMode()) return 10000;
        return AutoPlayerVideoLevel(UserDataManager.User.level);
    }

    /// <summary>
    /// Picks a loop value by level tiers checked from the top down, with each threshold and result
    /// overridable online. A player for whom IsAfterDutiful is true reaches the top tier already at
    /// the third threshold. With defaults: level 45 gives 3; level 25 gives 3 if IsAfterDutiful is
    /// true, else 4; level 10 gives 3; level 5 gives 2.
    /// </summary>
    public int AutoPlayerVideoLevel(int level)
    {

        if (level>=GetIntParamDef(AUTO_PLAY_VIDEO_LEVEL4, 40) ||(SingleBase<EveryDayManager>.Instance().IsAfterDutiful() && level>= GetIntParamDef(AUTO_PLAY_VIDEO_LEVEL3, 20)))
        {
            return GetIntParamDef(AUTO_PLAY_VIDEO_LOOP4, 3);
        }
        else if (level >= GetIntParamDef(AUTO_PLAY_VIDEO_LEVEL3, 20))
        {
            return GetIntParamDef(AUTO_PLAY_VIDEO_LOOP3, 4);
        }
        else if (level>=GetIntParamDef(AUTO_PLAY_VIDEO_LEVEL2, 7))
        {
            return GetIntParamDef(AUTO_PLAY_VIDEO_LOOP2, 3);
        }
        else
        {
            return GetIntParamDef(AUTO_PLAY_VIDEO_LOOP, 2);
        }

    }

    /// <summary>
    /// True once the player's level reaches GAME_TIP_OPEN_LEVEL, default 3.
    /// </summary>
    public bool IsOpenGameTipVideo()
    {
        int level = GetIntParamDef(GAME_TIP_OPEN_LEVEL, 3);

        return UserDataManager.User.level >= level;
    }

    public int GetExamAwardCount()
    {
        return GetIntParamDef(GAME_TIP_EXAM_AWARD, 3);
    }


    /// <summary>
    /// The online value is an integer (default 50) widened to float, so this key cannot supply a
    /// fractional value.
    /// </summary>
    public float GameTipVideoExtraAward()
    {
        return GetIntParamDef(GAME_TIP_VIDEO_EXTRA_AWARD, 50);
    }

    /// <summary>
    /// Test mode forces the chat group to be shielded; otherwise shielding is default-off.
    /// </summary>
    public bool isShieldChatGroup()
    {
        if (IsTeldanexSdkTestMode())
        {
            return true;
        }
        return IsOpenDataDefOff(SHIELD_CHAT_GROUP);
    }

    /// <summary>
    /// A true result from IsHuaweiTestMode forces all ads to be shielded; otherwise the switch is
    /// default-off.
    /// </summary>
    public bool isOpenShieldAllAd()
    {
        if (IsHuaweiTestMode())
        {
            return true;
        }

        return IsOpenDataDefOff(OPEN_SHIELD_ALLAD);
    }

    /// <summary>
    /// True for the huawei channel only while the SDK test mode is on, and always true for the
    /// Quatator channel.
    /// </summary>
    public bool IsHuaweiTestMode()
    {
        // The channel comes from the local game config, not from online parameters, so only the
        // test-mode half of the first branch can change remotely.
        string teldanexChannel = BXSDKTools.GetDicString(BXGameConfigManager.Config.param, "TELDANEX_CHANNEL");
        if (teldanexChannel.Equals("huawei"))
        {
            if (OnlineParamManager.Instance().IsTeldanexSdkTestMode())
            {
                return true;
            }
        }
        else if (teldanexChannel.Equals("Quatator"))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 是否弹红包窗口
    /// </summary>
    /// <returns></returns>
    public bool IsOpenRedPacket()
    {
        // Both must hold: the local config entry REDPACKET must be exactly the string "true", and
        // the default-on online switch must not be 0.
        if (BXSDKTools.GetDicString(BXGameConfigManager.Config.param, "REDPACKET").Equals("true") && IsOpenDataDefOn(OPEN_REDPACKET))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns early when IsHuaweiTestMode is true. Otherwise it calls SetSplashActivityOn once the
    /// player's level reaches the online level, default 3. This method only turns the splash on,
    /// never off.
    /// </summary>
    public void SetSplashActivityOnLevel()
    {
        if (IsHuaweiTestMode())
        {
            return;
        }

        int level = BXSDK.GetOLIntParameter(SET_SPLASH_ACTIVITY_ON_LEVEL);

        if (level ==-1)
        {
            level = 3;
        }

        if (UserDataManager.User.level >= level)
        {
            TeldanexAdManagr.GetInstance().SetSplashActivityOn("1", 0);
        }
        
    }


    /// <summary>
    /// 开始悬浮红包
    /// </summary>
    /// <returns></returns>
    public bool IsOpenATMRed()
    {
        if (IsHuaweiTestMode())
        {
            return false;
        }
        return IsOpenDataDefOn(OPEN_ATM_RED);
    }

    /// <summary>
    /// GetOLFloatParameter returns -1 for an empty string, which maps to 1 second; an unparsable
    /// value comes back as 0 and passes through as a zero delay.
    /// </summary>
    public float Btn_RedCloseDelayTime()
    {
        float delayShowTime = GetOLFloatParameter(BTN_RED_CLOSE_DELAY_SHOWTIME);

        if (delayShowTime == -1)
        {
            return 1f;
        }
        return delayShowTime;
    }

    /// <summary>
    /// Same mapping as Btn_RedCloseDelayTime, with a 2-second default.
    /// </summary>
    public float Btn_VideoCloseDelayTime()
    {
        float delayShowTime = GetOLFloatParameter(BTN_VIDEO_CLOSE_DELAY_SHOWTIME);

        if (delayShowTime == -1)
        {
            return 2f;
        }
        return delayShowTime;
    }

    /// <summary>
    /// 红包广告弹出插屏
    /// </summary>
    /// <returns></returns>
    public bool IsOpenWindowShowInsert()
    {


        // True on every Nth red packet count, with N taken from GetWindowShowInsertADCount. With
        // the default 5, counts 0, 5 and 10 return true and counts 1 to 4 return false.
        if (ADDataManager.RED_PACKAGE_SHOW_INSTER_COUNT % GetWindowShowInsertADCount() == 0)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// 获取显示插屏的频率
    /// </summary>
    /// <returns></returns>
    public int GetWindowShowInsertADCount()
    {
        int count = BXSDK.GetOLIntParameter(WINDOW_SHOW_INSTER_AD_COUNT);

        if (count == -1)
        {
            return 5;
        }
        return count;
    }
    /// <summary>
    /// 根据后台获取信息流次数
    /// </summary>
    /// <returns></returns>
    public int GetShowNativeLoopCount()
    {
          int count= BXSDK.GetOLIntParameter(WINDOW_SHOW_NAVICE_AD_COUNT);
        if (count == -1)
        {
            return 3;
        }
        return count;
    }
    /// <summary>
    /// 红包广告弹出信息流
    /// </summary>
    /// <returns></returns>
    public bool IsShowNative()
    {

        // Same modulo rule as IsOpenWindowShowInsert, using the native count and
        // GetShowNativeLoopCount (default 3).
        if (ADDataManager.RED_PACKAGE_SHOW_NATIVE_COUNT % GetShowNativeLoopCount() == 0)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// 是否弹AppStore商店评论
    /// </summary>
    /// <returns></returns>
    public bool IsPoupAppStoreComment()
    {
        // Returns false whenever the user's isOpenComment flag is set; otherwise true once the
        // level reaches the online level, default 40.
        if (UserDataManager.User.isOpenComment)
        {
            
            return false;
        }
        int level = BXSDK.GetOLIntParameter(POPUP_APPSTORE_COMMENT);

        if (level == -1)
        {
            level = 40;
        }

        
        if (UserDataManager.User.level >= level)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gated first by the channel check and the red packet feature. It then counts from the level
    /// after a start value: true when level - 1 reaches the start and the distance past it is a
    /// multiple of the loop. With the defaults (start 2, loop 4), level 3 gives 0 and pops up,
    /// level 5 gives 2 and does not, and level 7 gives 4 and pops up; levels 1 and 2 never pop up.
    /// </summary>
    public bool IsPopupLevelRedPacket(int level)
    {

      

        if (IsHuaweiTestMode())
        {
            return false;
        }

        if (!IsOpenRedPacket())
        {
            
            return false;
        }

        if (level - 1 < PopupRedpacketLevel())
        {
            return false;
        }

        if ((level - 1 - PopupRedpacketLevel()) % PopupRedpacketLevelLoop() == 0)
        {
            return true;
        }

        return false;
    }

    int PopupRedpacketLevel()
    {
        return GetIntParamDef(LEVEL_REDPACK_POPUP, 2);
    }

    int PopupRedpacketLevelLoop()
    {
        return GetIntParamDef(LEVEL_REDPACK_POPUP_LOOP, 4);
    }


    /// <summary>
    /// Test mode forces false; otherwise the guide switch is default-on.
    /// </summary>
    public bool IsADGuideSwitch()
    {
        if (OnlineParamManager.Instance().IsTeldanexSdkTestMode())
        {
            return false;
        }
        return IsOpenDataDefOn(OPEN_AD_GUIDE_SWITCH);
    }

    #region 在线参数的统一处理方法

    /// <summary>
    /// key 对应的开关是否默认开启，只有为关闭的时候才返回False，所以配置的时候必须配置成0
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public bool IsOpenDataDefOn(String key)
    {
        int num = BXSDK.GetOLIntParameter(key);
        if (num == -1)
        {
            return true;
        }
        if (num == 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// key 对应的开关是否默认关闭，只有为打开的时候才返回True，所以配置的时候必须为1
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public bool IsOpenDataDefOff(String key)
    {
        int num = BXSDK.GetOLIntParameter(key);
        if (num == -1)
        {
            return false;
        }
        if (num == 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 获取在线参数。设定默认值,返回在线参数
    /// </summary>
    /// <returns></returns>
    public int GetIntParamDef(String key, int def)
    {
        // Any exception from the SDK read is caught and replaced by def, and so is -1. Every other
        // value, including 0 and negatives other than -1, is returned unchanged.
        try
        {
            int num = BXSDK.GetOLIntParameter(key);
            if (num == -1)
            {
                return def;
            }
            return num;
        }
        catch (Exception)
        {
            return def;
        }
    }
    /// <summary>
    /// 获取浮点类型的在线参数，未配置时返回-1
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static float GetOLFloatParameter(String key)
    {
        // Returns -1 only for an empty string, so a configured -1 looks the same as unset. A
        // string that float.Parse rejects is logged and gives 0; a valid string such as "1.5"
        // gives 1.5. Parsing uses the current culture.
        String fstr = BXSDK.GetOLStrParameter(key);
        if (String.Empty.Equals(fstr))
        {
            return -1;
        }
        else
        {
            try
            {
                return float.Parse(fstr);
            }
            catch (Exception)
            {
                Debug.Log("ol param Error! print key:" + fstr);
            }

        }
        return 0;
    }

    #endregion
}
