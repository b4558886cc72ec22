using UnityEngine;

/**
 * 返回的聊天服务器消息
 */
public class S2C_GetMessageVO
{
    /** 渠道号 */
    public string channel_id;
    /** 对应的游戏id */
    public string project_id;
    /** 消息内容 */
    public string message;
    /** 扩展字段，可以扩展用户和权限相关的字段 */
    public string parameter;
    /** 服务器时间戳 */
    public long server_time;
}
