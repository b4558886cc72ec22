/*
 * String keys for NotificationCenter posts. ChatChannelManager posts CHAT_WEB_INIT after a join
 * reply replaces a channel's history and CHAT_WEB_UPDATE after a new message arrives, both with a
 * GroupType argument. ChatCityManager posts CHAT_CITY_CHANGED with no argument once ChangeCity has
 * rejoined the city channel.
 */
using System;
using UnityEngine;

public class NotifName{
    public const String UI_UPDATE_CURRENCY = "update_currency";
    public const String UI_UPDATE_ONLINE = "ui_update_online";
    public const string UPDATE_LOADING = "update_loading";
    public const string AUDIO_UPDATE_OFF = "AUDIO_UPDATE_OFF";
    public const string UI_SET_RAD_ALLMONEY = "UI_SET_RAD_ALLMONEY";
    public const string ACHIEVEMENT_STATE = "ACHIEVEMENT_STATE";
    public const string REFRESH_MAIN_RED_HOT = "REFRESH_RED_HOT";
    public const string REFRESH_OL_PARAM = "REFRESH_OL_PARAM";
    public const string REFRESH_LEVEL_REDPACKET_COUNT = "REFRESH_LEVEL_REDPACKET_COUNT";
    public const string REFRESH_VIDEO_FINSIH = "REFRESH_VIDEO_FINSIH";

    //聊天相关
    public const string CHAT_UPDATE_MESSAGE = "CHAT_UPDATE_MESSAGE";
    public const string CHAT_INPUT_MESSAGE = "CHAT_INPUT_MESSAGE";
    public const string ADMISSIONLETTER = "ADMISSIONLETTER";
    public const string ROLE_RANDOM_ANI = "ROLE_RANDOM_ANI";
    public const string GAME_GET_TEACHER = "GAME_GET_TEACHER";

    /******聊天相关******/
    public const string BOTTOM_UI_CHANNEL = "BOTTOM_UI_CHANNEL";
    public const string CHAT_WEB_INIT = "CHAT_WEB_INIT";
    public const string CHAT_WEB_UPDATE = "CHAT_WEB_UPDATE";
    public const string CHAT_CITY_CHANGED = "CHAT_CITY_CHANGED";
}
