/*
 * Builds and sends chat messages, and turns received server messages back into ChatMessage
 * objects. Sending maps a GroupType to a channel name and packs the message type, an id and the
 * user's account, avatar and nickname into a JSON parameter. That parameter goes to
 * ChatSocketManager.SendMessage with checking on and the "local" check library. Nothing is sent
 * when the group has no channel or no user account is available. WebMessage2ChatMessage parses the
 * parameter back into WebSaveMsg and builds the typed payload for the type it names.
 */
using System;
using UnityEngine;

/*
 * 负责发送不同的聊天信息
 */
public class ChatSendUtil
{
    public static void SendWorldHongbao()
    {
        SendHongbao(GroupType.World);
    }

    public static void SendCityHongbao()
    {
        SendHongbao(GroupType.City);
    }

    public static void SendText(GroupType groupType, string text)
    {
        // GetChannelName returns null for every group except World and City, so those groups send
        // nothing.
        string channel = GetChannelName(groupType);
        if (channel == null)
        {
            return;
        }

        string msg_parameter = MakeSendParameter(ChatType.Text);
        SendCommon(channel, text, msg_parameter);
    }

    public static void SendEmoji(GroupType groupType, int id)
    {
        string channel = GetChannelName(groupType);
        if (channel == null)
        {
            return;
        }

        string msg_parameter = MakeSendParameter(ChatType.Emoji, id);
        // Emoji and red-packet messages send empty text; their content travels only as the id
        // inside the parameter.
        SendCommon(channel, "", msg_parameter);
    }

    private static void SendHongbao(GroupType groupType)
    {
        string channel = GetChannelName(groupType);
        if (channel == null)
        {
            return;
        }

        // Both the world and the city red packet take their id from
        // ChatConfigHelper.WorldRandomHongbaoID.
        int id = ChatConfigHelper.WorldRandomHongbaoID();
        string msg_parameter = MakeSendParameter(ChatType.Hongbao, id);
        SendCommon(channel, "", msg_parameter);
    }

    private static void SendCommon(string channel, string text, string parameter)
    {
        if (GetUserAccount() == null)// 暂时规定：没有登录不能发送
        {
            return;
        }

        //发送消息
        ChatSocketManager.Instance().SendMessage(channel, text, parameter, 1, "local", "");
    }

    /**
     * 根据不同的聊天分组，获取对应的频道名
     */
    public static string GetChannelName(GroupType groupType)
    {
        string channel = null;
        if (groupType == GroupType.World)
        {
            channel = ChatCityManager.Instance().WorldChannelName;
        }
        else if (groupType == GroupType.City)
        {
            channel = ChatCityManager.Instance().CityChannelName;
        }
        return channel;
    }

    public static string GetUserAccount()
    {
        string account = null;
        // Returns null unless both the manager instance and its User exist; both senders and
        // MakeSendParameter use this as the login test.
        if (TeldanexRedPacketManager.Instance != null && TeldanexRedPacketManager.Instance.User != null)
        {
            account = TeldanexRedPacketManager.Instance.User.account;
        }
        return account;
    }

    private static string MakeSendParameter(ChatType chatType, int id = 0)
    {
        if (GetUserAccount() == null)
        {
            return null;
        }
        // The ChatType is stored as its int value; text messages keep the default id 0.
        WebSaveMsg parameter = new WebSaveMsg()
        {
            type = (int)chatType,
            id = id
        };
        var userInfo = TeldanexRedPacketManager.Instance.User;
        parameter.account = userInfo.account;
        parameter.headImgUri = userInfo.headimgurl;
        parameter.nickName = userInfo.username;
        return JsonManager.JsonVoToString(parameter);
    }

    public static ChatMessage WebMessage2ChatMessage(S2C_GetMessageVO msg)
    {
        WebSaveMsg parameter = null;
        try
        {
            // Any parse error is swallowed, and the null result below makes the whole message
            // return null.
            parameter = JsonManager.StringToVO<WebSaveMsg>(msg.parameter);
        }
        catch (Exception)
        {
        }
        if (parameter == null)
        {
            return null;
        }
        var res = new ChatMessage();
        
        //每种消息不同返回值
        res.type = (ChatType)parameter.type;
        switch (res.type)
        {
            case ChatType.Text:
                ChatMessageText msgText = new ChatMessageText();
                msgText.text = msg.message;
                res.msg = msgText;
                break;
            case ChatType.Emoji:
                var msgEmoji = new ChatMessageEmoji();
                msgEmoji.id = parameter.id;
                res.msg = msgEmoji;
                break;
            case ChatType.Hongbao:
                ChatMessageHongbao msgHongbao = ChatMsgHelper.ChatHongbaoFromInput(parameter.id);
                // Whether the red packet was already collected is looked up by its id together
                // with the message's server time.
                msgHongbao.getted = ChatSaveHelper.World_IsHongbaoGetted(parameter.id, msg.server_time);
                res.msg = msgHongbao;
                break;
            default:
                return null;
        }

        //区分自身
        if (parameter.account == GetUserAccount())
        {
            res.user = ChatMsgHelper.sRole;
        }
        else
        {
            res.user = ChatSaveHelper.Access_GetUserId(parameter.account);
        }
        res.account = parameter.account;
        res.headImgUri = parameter.headImgUri;
        res.nickName = parameter.nickName;
        res.webTimestamp = msg.server_time;

        return res;
    }

    /// <summary>
    /// JSON shape stored in a message's parameter field, written by MakeSendParameter and read by
    /// WebMessage2ChatMessage.
    /// </summary>
    public class WebSaveMsg
    {
        public int type;
        public int id; //emoji 和 redpacket 使用
        public string account;
        public string headImgUri;
        public string nickName;
    }
}
