/// <summary>
/// Data classes for one chat row: ChatMessage holds the kind, sender and web fields, and its msg
/// object holds one of the payload classes below, chosen by type, which readers cast back.
/// ChatMsgHelper.ChatFromPo fills them from table rows.
/// </summary>
public class ChatMessage
{
    public ChatType type;
    public object msg;
    public int user;
    public string account;
    public string headImgUri;
    public string nickName;
    public long webTimestamp;
}

public class ChatMessageText
{
    public string text;
}

public class ChatMessageImage
{
    public string image;
}

public class ChatMessageEmoji
{
    public int id;
}

public class ChatMessageHongbao
{
    public int id;
    public string title;
    public string subTitle;
    public bool getted;
}

public class ChatMessageLink
{
    public int user;
    public string title;
    public string image;
    public string subTitle;
}

public class ChatMessageSystem
{
    public ChatSystemType type;
    public long timestamp;
    public bool getted;
    public int gold;
    public double value;
}
