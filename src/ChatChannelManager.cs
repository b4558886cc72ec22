/*
 * Starts the chat connection and turns server events into stored chat history and UI
 * notifications. Connect reads the server address from the config entry "CHAT_SERVER", falls back
 * to the built-in one, and hands two callbacks to ChatSocketManager. When the socket opens, the
 * world channel and the current city channel are joined. Incoming messages are dispatched by type:
 * a join reply replaces a channel's stored history and a new message is appended to it, each
 * followed by a notification tagged with the matching GroupType. Update forwards to
 * ChatSocketManager.Update, which runs the heartbeat and reconnect checks.
 */
using BestHTTP.WebSocket;
using System.Collections.Generic;
using UnityEngine;

public class ChatChannelManager : SingleMonoBase<ChatChannelManager>
{
    public const string CHAT_PROJECT_ID = "YOUR_CHAT_PROJECT_ID";
    public const string MD5_KEY = "YOUR_CHAT_SIGN_KEY";
    /// <summary>
    /// Default server address, used when the config entry is empty.
    /// </summary>
    public const string CHAT_SERVER = "wss://chat.example:12400";

    /**
     *  连接服务器
     *  服务器连接成功，加入世界频道与城市频道
     */
    public void Connect()
    {
        string server = BXSDKTools.GetDicString(BXGameConfigManager.Config.param, "CHAT_SERVER");
        // ChatSocketManager keeps both callbacks: the first runs on the first open, the second on
        // every message whose sign checks out.
        ChatSocketManager.Instance().DoConnect(CHAT_PROJECT_ID, MD5_KEY, server == "" ? CHAT_SERVER : server, OnChatSererConnect, OnMessageReveived);
    }

    private void OnChatSererConnect()
    {
        // 请求加入世界频道
        ChatSocketManager.Instance().JoinChannel(ChatCityManager.Instance().WorldChannelName, true, false, 50);

        ChatSocketManager.Instance().JoinChannel(ChatCityManager.Instance().CityChannelName, true, false, 50);
    }

    //接收到消息
    private void OnMessageReveived(int type, ChatMessageVO vo)
    {
        //解析不同类型的消息
        switch (type)
        {
            //创建频道消息
            case S2C_ChatMessageType.CREATE_CHANNEL:
                Debug.Log("创建频道" + JsonManager.JsonVoToString(vo));
                break;
            //删除频道消息
            case S2C_ChatMessageType.DELETE_CHANNEL:
                Debug.Log("删除频道" + JsonManager.JsonVoToString(vo));
                break;
            //加入频道消息
            case S2C_ChatMessageType.JOIN_CHANNEL:
                Debug.Log("频道初始化");
                // The channel is identified by the first history entry, so a join reply with no
                // history leaves the stored list untouched and posts no notification.
                List<S2C_GetMessageVO> msglist = JsonManager.StringToVO<List<S2C_GetMessageVO>>(vo.data);
                if (msglist.Count > 0)
                {
                    string channelName = msglist[0].channel_id;
                    List<S2C_GetMessageVO> targetChannelMessageList = ChatManager.Instance().GetChannelMessages(channelName);
                    // Clearing before AddRange replaces the channel's history instead of appending
                    // a second copy after a rejoin.
                    targetChannelMessageList.Clear();
                    targetChannelMessageList.AddRange(msglist);

                    //post刷新消息
                    GroupType groupType = GroupType.Count;
                    if (channelName == ChatCityManager.Instance().WorldChannelName)
                    {
                        groupType = GroupType.World;
                    }
                    else if (channelName == ChatCityManager.Instance().CityChannelName)
                    {
                        groupType = GroupType.City;
                    }
                    NotificationCenter.DefaultCenter().PostNotification(NotifName.CHAT_WEB_INIT, groupType);
                }
                break;
            //退出频道消息
            case S2C_ChatMessageType.QUIT_CHANNEL:
                Debug.Log("退出频道" + JsonManager.JsonVoToString(vo));
                break;
            //获取到消息
            case S2C_ChatMessageType.MESSAGE:
                // Error code 9 only shows a tip; codes other than 0 and 9 are ignored.
                if (vo.error_code == 9)
                {
                    UIUtils.ShowAutoTip("消息发送失败，可能包含敏感词汇");
                }
                else if (vo.error_code == 0)
                {
                    Debug.Log("频道新消息 ");
                    S2C_GetMessageVO msg = JsonManager.StringToVO<S2C_GetMessageVO>(vo.data);

                    string channelName = msg.channel_id;
                    // Appends one message to the stored list; unlike the join case, nothing is
                    // cleared.
                    ChatManager.Instance().GetChannelMessages(channelName).Add(msg);
                    //post刷新消息
                    GroupType groupType = GroupType.Count;
                    if (channelName == ChatCityManager.Instance().WorldChannelName)
                    {
                        groupType = GroupType.World;
                    }
                    else if (channelName == ChatCityManager.Instance().CityChannelName)
                    {
                        groupType = GroupType.City;
                    }
                    NotificationCenter.DefaultCenter().PostNotification(NotifName.CHAT_WEB_UPDATE, groupType);
                }
                break;
        }
    }

    protected override void Update()
    {
        ChatSocketManager.Instance().Update();
    }
}
