/*
 * Turns chat table rows into ChatMessage objects, and turns messages into what a talk row or the
 * chat list shows. ChatFromPo builds each message from its row's type, with a system card taking
 * its saved claim state, time, gold and value from the caller. The name, head and emoji lookups
 * give empty strings or null when a row is missing. System cards read all their labels from the
 * row SystemGetPo returns for their subtype. ChatSystemGetGold returns the gold as text, which
 * ChatInputHelper parses back.
 */
using System.Collections.Generic;
using FairyGUI;

/// <summary>
/// Rows of the chat tables and what a talk row shows of a message.
/// </summary>
public class ChatMsgHelper
{
    /// <summary>
    /// User id of the player; messages from it are drawn on the right.
    /// </summary>
    public const int sRole = 0;

    public static ChatConfigPO ConfigPoAt(int id)
    {
        return PropertyManager.GetValue<ChatConfigPO>(id);
    }

    public static ChatMsgPO MsgPoAt(int id)
    {
        return PropertyManager.GetValue<ChatMsgPO>(id);
    }

    /// <summary>
    /// Returns an empty string rather than null when the user row is missing, so callers can show
    /// it directly.
    /// </summary>
    public static string UserPoName(int id)
    {
        ChatUserPO po = PropertyManager.GetValue<ChatUserPO>(id);
        return po == null ? "" : po.name;
    }

    public static string UserPoHead(int id)
    {
        ChatUserPO po = PropertyManager.GetValue<ChatUserPO>(id);
        return po == null ? "" : po.head;
    }

    /// <summary>
    /// One head per id, in the same order; missing rows give empty strings, so the result always
    /// has ids.Count entries.
    /// </summary>
    public static List<string> UserPoHeads(List<int> ids)
    {
        List<string> heads = new List<string>();
        foreach (int id in ids)
            heads.Add(UserPoHead(id));
        return heads;
    }

    /// <summary>
    /// Null when the emoji row is missing; otherwise the texture is loaded by the row's name.
    /// </summary>
    public static NTexture EmojiPoTexture(int id)
    {
        ChatEmojiPO po = PropertyManager.GetValue<ChatEmojiPO>(id);
        return po == null ? null : Global.GetNTextureEmoji(po.name);
    }

    public static bool IsRoleCommon(ChatMessage chat)
    {
        return chat.user == sRole;
    }

    /// <summary>
    /// The signed-in name for the player, the web nick name for a web message, else the user row's.
    /// </summary>
    public static string LoadWechatName(ChatMessage chat)
    {
        // For the player, the red packet account's username wins, but only when a chat account
        // exists and the username is not empty; otherwise it falls through to the table name.
        if (IsRoleCommon(chat))
        {
            string account = ChatSendUtil.GetUserAccount();
            if (account != null && !string.IsNullOrEmpty(TeldanexRedPacketManager.Instance.User.username))
                return TeldanexRedPacketManager.Instance.User.username;
        }
        else if (!string.IsNullOrEmpty(chat.nickName))
        {
            return chat.nickName;
        }
        return UserPoName(chat.user);
    }

    public static void LoadWechatHead(ChatMessage chat, GLoader loader)
    {
        // The head always comes from the user table row for chat.user; headImgUri is not read
        // here.
        loader.texture = Global.GetNTextureHead(UserPoHead(chat.user));
    }

    public static string GetChatText(ChatMessageText data)
    {
        return data.text;
    }

    public static NTexture GetChatLinkHeadNTexture(ChatMessageLink data)
    {
        return Global.GetNTextureHead(UserPoHead(data.user));
    }

    public static string URL(string name)
    {
        return UIPackage.GetItemURL("Chat", name);
    }

    public static ChatMessageHongbao ChatHongbaoFromInput(int id)
    {
        ChatMsgPO po = MsgPoAt(id);
        // getted starts false; ChatFromPo sets it afterwards from the caller's value.
        return new ChatMessageHongbao() { id = id, title = po.title, subTitle = po.subTitle };
    }

    /// <summary>
    /// A message of a table row; time and the other arguments only matter for system cards.
    /// </summary>
    public static ChatMessage ChatFromPo(ChatMsgPO po, int user, bool getted = false, long time = 0, int gold = 0, double value = 0)
    {
        // type is cast straight from the row's int; a value no case matches leaves msg null.
        ChatMessage chat = new ChatMessage() { type = (ChatType)po.type, user = user };
        switch (chat.type)
        {
            case ChatType.Text:
                chat.msg = new ChatMessageText() { text = po.text };
                break;
            case ChatType.Image:
                chat.msg = new ChatMessageImage() { image = po.image };
                break;
            case ChatType.Emoji:
                // For an emoji row, num holds the emoji id.
                chat.msg = new ChatMessageEmoji() { id = po.num };
                break;
            case ChatType.Hongbao:
                // The packet is rebuilt from the row's id, then given the caller's claim state.
                ChatMessageHongbao hongbao = ChatHongbaoFromInput(po.id);
                hongbao.getted = getted;
                chat.msg = hongbao;
                break;
            case ChatType.Link:
                // A link's user is the sender passed in, which GetChatLinkHeadNTexture uses for
                // the head.
                chat.msg = new ChatMessageLink() { user = user, title = po.title, image = po.image, subTitle = po.subTitle };
                break;
            case ChatType.System:
                // A system card's subtype comes from the row's user column; its time, claim flag,
                // gold and value all come from the arguments.
                chat.msg = new ChatMessageSystem() { type = (ChatSystemType)po.user, timestamp = time, getted = getted, gold = gold, value = value };
                break;
        }
        return chat;
    }

    /// <summary>
    /// One line for the chat list: the text, or the kind of message in brackets.
    /// </summary>
    public static string ChatBrief(ChatMessage chat)
    {
        switch (chat.type)
        {
            case ChatType.Text:
                return GetChatText((ChatMessageText)chat.msg);
            case ChatType.Image:
                return "[图片]";
            case ChatType.Emoji:
                return "[表情]";
            case ChatType.Hongbao:
                return "[红包]" + ((ChatMessageHongbao)chat.msg).title;
            case ChatType.Link:
                return "[求助]" + ((ChatMessageLink)chat.msg).title;
            case ChatType.System:
                return "[" + ChatSystemGetType((ChatMessageSystem)chat.msg) + "]";
        }
        // Any type without a case gives an empty line.
        return "";
    }

    public static string ChatSystemGetType(ChatMessageSystem data)
    {
        return ChatConfigHelper.SystemGetPo(data.type).title;
    }

    public static string ChatSystemTitle(ChatMessageSystem data)
    {
        return ChatConfigHelper.SystemGetPo(data.type).text;
    }

    public static string ChatSystemCenter(ChatMessageSystem data)
    {
        // Fills {0} of the row's desc with value; e.g. desc "Day {0}" with value 3 gives "Day 3",
        // and value 1.5 gives "Day 1.5".
        return string.Format(ChatConfigHelper.SystemGetPo(data.type).desc, data.value);
    }

    public static string ChatSystemSubTitle(ChatMessageSystem data)
    {
        return ChatConfigHelper.SystemGetPo(data.type).subTitle;
    }

    public static string ChatSystemGetGold(ChatMessageSystem data, bool treble)
    {
        // Treble triples the stored gold: 50 gives "150".
        return (treble ? data.gold * 3 : data.gold).ToString();
    }
}
