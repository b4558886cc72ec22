public class ChatGroupHelper
{
    public static ChatMessage LatestChat(ChatGroupDetails group)
    {
        return group.chats.Count > 0 ? group.chats[group.chats.Count - 1] : null;
    }

    /// <summary>
    /// The title with the member count, as a group chat shows it: "成语家族(4)".
    /// </summary>
    public static string LongTitle(ChatGroupDetails group)
    {
        return group.title + "(" + group.heads.Count + ")";
    }
}
