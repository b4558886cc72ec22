/*
 * Holds one chat group's type, title, sign, heads and owner, built from a ChatGroupPO, plus its
 * message list and the time of its latest message in seconds.
 */
using System.Collections.Generic;

public class ChatGroupDetails
{
    public GroupType type;
    public string title;
    public GroupSign sign;
    public List<string> heads;
    public int familyOwner;

    public List<ChatMessage> chats = new List<ChatMessage>();
    public int lastIndex = -1;
    public long latestTimestamp;//最近消息的时间戳-秒

    public ChatGroupDetails(ChatGroupPO po)
    {
        type = (GroupType)po.id;
        title = po.title;
        sign = (GroupSign)po.sign;
        heads = ChatMsgHelper.UserPoHeads(po.heads);
        // The owner is the first entry of the row's heads.
        familyOwner = po.heads[0];
    }

    public void ClearChat()
    {
        chats.Clear();
    }

    public void AddChat(ChatMessage msg)
    {
        chats.Add(msg);
    }

    public void UpdateTimestamp(long time)
    {
        latestTimestamp = time;
    }

    /// <summary>
    /// Unlike AddChat, this also stamps the current Unix time in seconds.
    /// </summary>
    public void UpdateChat(ChatMessage msg)
    {
        chats.Add(msg);
        latestTimestamp = TimeUtil.UnixTimeSecond();
    }
}
