/**
 * 聊天的消息类型通过定义的type来进行区分
 */
public class C2S_ChatMessageType
{
    /** 创建频道消息 */
    public const int CREATE_CHANNEL = 0;
    /** 删除频道消息 */
    public const int DELETE_CHANNEL = 1;
    /** 加入频道消息 */
    public const int JOIN_CHANNEL = 2;
    /** 退出频道消息 */
    public const int QUIT_CHANNEL = 3;
    /** 发消息 */
    public const int SEND_MESSAGE = 4;

    /** 定时心跳检测 */
    public const int PING = 5;
}

/// <summary>
/// Server-to-client type codes used in ChatChannelManager's switch. Codes 0 to 3 match the client
/// codes for the same operations. Code 4 means a broadcast message here, but SEND_MESSAGE on the
/// client side, and PING has no server counterpart.
/// </summary>
public class S2C_ChatMessageType
{
    /** 创建频道消息 */
    public const int CREATE_CHANNEL = 0;
    /** 删除频道消息 */
    public const int DELETE_CHANNEL = 1;
    /** 加入频道消息 */
    public const int JOIN_CHANNEL = 2;
    /** 退出频道消息 */
    public const int QUIT_CHANNEL = 3;
    /** 广播聊天消息 */
    public const int MESSAGE = 4;
}
