/*
 * Owns one BestHTTP WebSocket and the chat protocol built on it. Outgoing requests are wrapped by
 * ChatSocketUtil into signed NET_DATA_VO packets and sent only while the socket is open. Incoming
 * text is parsed, checked against its MD5 sign, Base64-decoded into a ChatMessageVO and handed to
 * the message callback. channel_list records the joined channels so the joins can be sent again
 * after a reconnect. Update must be called regularly: it pings after 10 seconds without traffic
 * and, one second after a connection error, reopens the socket with the saved settings.
 */
using BestHTTP.WebSocket;
using System;
using System.Collections.Generic;
using UnityEngine;

/*
 * 聊天WebSocket管理
 */
public class ChatSocketManager : SingleBase<ChatSocketManager>
{
    //网络相关
    private WebSocket socket;

    /// <summary>
    /// The connect callback is cleared after its first call, so later reconnects pass null and rely
    /// on ReJoinChanel instead.
    /// </summary>
    private Action conneted_call_back;
    private Action<int, ChatMessageVO> message_call_back;

    //最后一次收发消息时间
    private long last_message_time;
    //加入过的频道
    private Dictionary<string, C2S_JoinChannel> channel_list = new Dictionary<string, C2S_JoinChannel>();

    /// <summary>
    /// NET_DATA_VO reads CHAT_PROJECT_ID and ChatSocketUtil reads MD5_KEY when building or checking
    /// packets, so DoConnect must run before any packet is made.
    /// </summary>
    public string CHAT_PROJECT_ID;
    public string MD5_KEY;

    private string ip;

    /// <summary>
    /// Used as a flag: onConnectError sets it to 1 and Update clears it when it starts the
    /// reconnect.
    /// </summary>
    private int reConnectErrorCount;
    /// <summary>
    /// Stays nonzero from a connection error until the next open; onSocketOpen uses it to decide
    /// whether to rejoin channels.
    /// </summary>
    private long lastErrorConnectTime; //最后一次连接失败时间

    /**
     * 连接服务器，建立chat连接，成功连接后发包
     * @param   init_call_back  连接成功回调
     * @param   message_call_back   消息回调
     */
    public void DoConnect(string chat_project_id, string md5_key, string ip, Action init_call_back, Action<int, ChatMessageVO> message_call_back)
    {
        CHAT_PROJECT_ID = chat_project_id;
        MD5_KEY = md5_key;

        // The old socket is closed before its handlers and reference are replaced.
        if (socket != null)//重连则首先清空老的链接
        {
            CloseConnect();
        }
        this.ip = ip;
        this.message_call_back = message_call_back;
        this.conneted_call_back = init_call_back;
        socket = new WebSocket(new Uri(ip));
        socket.OnClosed = onSocketClose;
        socket.OnOpen = onSocketOpen;
        socket.OnMessage = onMessageReveived;
        socket.OnError = onConnectError;
        socket.Open();
        //重置最后收发时间
        last_message_time = BXDateUtil.CurrentUnixMs();
    }

    /**
     * 发送消息
     * @param   message 发送的消息包体
     */

    private void Send(NET_DATA_VO message)
    {
        // The timer is updated before the open check, so a packet dropped while the socket is
        // closed still delays the next ping.
        last_message_time = BXDateUtil.CurrentUnixMs();
        if (socket != null && socket.IsOpen)
        {
            socket.Send(JsonManager.JsonVoToString(message));
        }
    }
    /*
     * 处理收到的消息包
     */
    private void DoPressMessage(string message)
    {
        // Any received text resets the heartbeat timer, even text that later fails the sign check.
        last_message_time = BXDateUtil.CurrentUnixMs();
        //先解析出data数据
        NET_DATA_VO data_info = JsonManager.StringToVO<NET_DATA_VO>(message);
        Debug.Log("onSocketonMessageReveived 1:" + data_info);
        //md5校验
        if (ChatSocketUtil.CheckMessage(data_info))
        {
            //解析出base64内容中的内容
            ChatMessageVO message_vo = JsonManager.StringToVO<ChatMessageVO>(Base64Utils.decode(data_info.message));
            //通过类型转发数据
            int message_type = message_vo.type;
            //将数据转发到业务层
            Debug.Log("onSocketonMessageReveived 2:" + message_type);
            if (this.message_call_back != null)
            {
                Debug.Log("onSocketonMessageReveived 3:" + message_vo);
                this.message_call_back(message_type, message_vo);
            }
        }
    }

    public bool IsConnected()
    {
        return socket != null && socket.IsOpen;
    }

    public void CloseConnect()
    {
        if (socket != null)
        {
            socket.Close();
            socket = null;
        }
    }

    private void onSocketOpen(WebSocket webSocket)
    {
        if (this.conneted_call_back != null)
        {
            this.conneted_call_back();
            this.conneted_call_back = null;
        }

        Debug.Log("onSocketOpen");

        //通过lastErrorConnectTime判断是否之前为异常关闭
        if (lastErrorConnectTime > 0)
        {
            //之前为异常关闭，则触发重新加入聊天室
            ReJoinChanel();
        }
        lastErrorConnectTime = 0;
    }

    private void onSocketClose(WebSocket webSocket, UInt16 code, string message)
    {
        Debug.Log("onSocketClose");
    }

    private void onConnectError(WebSocket webSocket, Exception reason)
    {
        Debug.Log("onSocketError:" + reason.Message);

        // Nothing reconnects here; Update reopens the socket once a second has passed since this
        // time.
        reConnectErrorCount = 1;
        //开始进行重连
        lastErrorConnectTime = BXDateUtil.CurrentUnixMs();
    }

    private void onMessageReveived(WebSocket webSocket, string message)
    {
        DoPressMessage(message);
    }

    /*===================加入频道 离开频道 等其他接口=========================*/

    /**
     * 加入到指定频道，若对应的频道不存在，则创建一个频道
     * 加入的频道会自动存入到本地的频道
     */
    public void JoinChannel(string channel_id, bool is_auto_created, bool is_auto_release, int history_size = 50)
    {
        //频道不为空，同时没有加入过频道
        if (channel_id != "" && !channel_list.ContainsKey(channel_id))
        {
            C2S_JoinChannel joinVO = new C2S_JoinChannel();
            joinVO.channel_id = channel_id;
            joinVO.is_auto_created = is_auto_created ? 1 : 0;
            joinVO.is_auto_release = is_auto_release ? 1 : 0;
            joinVO.history_size = history_size;
            Debug.Log("JoinChannel " + JsonManager.JsonVoToString(joinVO));
            Send(ChatSocketUtil.CreateC2SMessage(C2S_ChatMessageType.JOIN_CHANNEL, JsonManager.JsonVoToString(joinVO)));
            channel_list[channel_id] = joinVO;
        }
    }

    /*
     * 断线重连后，所有已加入频道都要重新进入
     */
    private void ReJoinChanel()
    {
        // Resends each recorded join request exactly as it was first built, including its history
        // size.
        foreach (string keyChannel in channel_list.Keys)
        {
            C2S_JoinChannel joinVO = channel_list[keyChannel];
            Debug.Log("re JoinChannel " + JsonManager.JsonVoToString(joinVO));
            Send(ChatSocketUtil.CreateC2SMessage(C2S_ChatMessageType.JOIN_CHANNEL, JsonManager.JsonVoToString(joinVO)));
        }
    }

    /**
     * 离开频道
     * 离开的频道会自动从本地记录中去除
     */
    public void QuitChannel(string channel_id)
    {
        // The quit is sent even for a channel that was never recorded, and the record is removed
        // whether or not the packet went out.
        if (channel_id != "")
        {
            C2S_QuitChannel quitVO = new C2S_QuitChannel();
            quitVO.channel_id = channel_id;
            Send(ChatSocketUtil.CreateC2SMessage(C2S_ChatMessageType.QUIT_CHANNEL, JsonManager.JsonVoToString(quitVO)));
            if (channel_list.ContainsKey(channel_id))
            {
                channel_list.Remove(channel_id);
            }
        }
    }

    /**
     * 客户端每隔10秒发送心跳
     */
    public void Ping()
    {
        Send(ChatSocketUtil.CreateC2SMessage(C2S_ChatMessageType.PING, ""));
    }

    /**
     * 发布消息
     */
    public void SendMessage(string channel_id, string message, string parameter = "", int is_check_message = 0, string check_lib = "local", string check_parameter = "")
    {
        C2S_SendMessage messageVO = new C2S_SendMessage();
        messageVO.message = message;
        messageVO.parameter = parameter;
        messageVO.channel_id = channel_id;
        messageVO.is_check_message = is_check_message;
        messageVO.check_lib = check_lib;
        messageVO.check_parameter = check_parameter;
        Debug.Log("SendMessage " + JsonManager.JsonVoToString(messageVO));

        // Unlike C2S_SendMessage's field default of 1, this method's is_check_message defaults to
        // 0; ChatSendUtil passes 1 explicitly.
        Send(ChatSocketUtil.CreateC2SMessage(C2S_ChatMessageType.SEND_MESSAGE, JsonManager.JsonVoToString(messageVO)));
    }

    /// <summary>
    /// Sends the same join packets as ReJoinChanel, without logging.
    /// </summary>
    public void DoConnectAllChannel()
    {
        foreach (string keyChannel in channel_list.Keys)
        {
            Send(ChatSocketUtil.CreateC2SMessage(C2S_ChatMessageType.JOIN_CHANNEL, JsonManager.JsonVoToString(channel_list[keyChannel])));
        }
    }

    public List<string> GetAllChannel()
    {
        return new List<string>(channel_list.Keys);
    }

    public void Update()
    {
        long cal = BXDateUtil.CurrentUnixMs();
        // Because each ping goes through Send and resets the timer, an idle link pings about every
        // 10 seconds, e.g. last traffic at 0 ms gives pings at the first Update after 10000 ms,
        // then after 20000 ms.
        if (cal - last_message_time > 10 * 1000)
        {
            Debug.Log("on chat heart");
            //10秒不接收消息去进行心跳检测
            Ping();
        }
        // Before any error the flag is 0, so the large gap from a zero timestamp causes nothing;
        // after an error at T, the first Update after T+1000 clears the flag and reconnects, and a
        // new error sets it again, giving retries about a second apart.
        if (cal - lastErrorConnectTime > 1 * 1000 && reConnectErrorCount > 0)
        {
            reConnectErrorCount = 0;
            //如果开始检测，则过1秒进行重连
            ChatSocketManager.Instance().DoConnect(CHAT_PROJECT_ID, MD5_KEY, ip, conneted_call_back, message_call_back);
        }
    }
}
