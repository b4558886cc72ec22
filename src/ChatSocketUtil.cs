/*
 * Packs and verifies chat packets: the ChatMessageVO JSON is Base64-encoded into message, and sign
 * is the hex MD5 of message followed by ChatSocketManager's MD5_KEY. CheckMessage recomputes that
 * hash and compares it with sign.
 */
using UnityEngine;


/*=============================chat通讯工具=================================*/

/**
 * 聊天相关web socket业务的工具类
 */
class ChatSocketUtil
{
    /**
     * 创建C2S的发送消息
     * @param   type    标识消息类型
     * @param   data    将要发送的数据
     */
    public static NET_DATA_VO CreateC2SMessage(int type, string data)
    {
        ChatMessageVO parameter = new ChatMessageVO();
        parameter.data = data;
        parameter.type = type;
        NET_DATA_VO res = new NET_DATA_VO();
        res.message = Base64Utils.encode(JsonManager.JsonVoToString(parameter));
        res.sign = MD5Utils.hex_md5(res.message + ChatSocketManager.Instance().MD5_KEY);
        return res;
    }

    /**
     * md5校验
     */
    public static bool CheckMessage(NET_DATA_VO data)
    {
        string cal = MD5Utils.hex_md5(data.message + ChatSocketManager.Instance().MD5_KEY);
        return cal == data.sign;
    }
}
