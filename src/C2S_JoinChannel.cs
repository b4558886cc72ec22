/// <summary>
/// Join request; it is also stored per channel so a reconnect resends it unchanged.
/// </summary>
public class C2S_JoinChannel
{
    public string channel_id;
    //1自动创建 0不自动创建
    public int is_auto_created = 1;
    //1自动删除 0不自动删除
    public int is_auto_release = 1;
    //最新消息开始的数量
    public int history_size = 50;
}
