using System.Collections.Generic;

public class ChatGroupPO
{
    public int id;
    public string title;
    public int sign;
    public List<int> heads;
}

public class ChatConfigPO
{
    public int id;
    public List<int> msg;
}

/// <summary>
/// One chat line. text: a text line, or a system card's heading; title/subTitle: red packet, link
/// or system card labels; image: image or link picture; desc: a system card's middle line with {0};
/// num: emoji id, link level, or a system card's gold.
/// </summary>
public class ChatMsgPO
{
    public int id;
    public int group;
    public int user;
    public int type;
    public string text;
    public string title;
    public string subTitle;
    public string image;
    public string desc;
    public int num;
}

public class ChatUserPO
{
    public int id;
    public string name;
    public string head;
}

public class ChatEmojiPO
{
    public int id;
    public string name;
}

public class ChatCityPO
{
    public int id;
    public string code;
    public string name;
    public string des;
}
