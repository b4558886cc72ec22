/// <summary>
/// Outer packet holding the Base64 payload and its MD5 sign; project_id is copied from
/// ChatSocketManager when the packet is constructed.
/// </summary>
public class NET_DATA_VO
{
    /** md5校验数据 */
    public string sign;
    /** 实际通讯数据base64编码;json */
    public string message;
    /** 项目id */
    public string project_id;

    public NET_DATA_VO()
    {
        this.project_id = ChatSocketManager.Instance().CHAT_PROJECT_ID;
    }
}
