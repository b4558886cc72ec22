/// <summary>
/// Taps on the rows of the open group's talk (index into its chats).
/// </summary>
public class ChatInputHelper
{
    /// <summary>
    /// Rows of the group changed state: the talk redraws them.
    /// </summary>
    public static void UpdateMessage(GroupType type)
    {
        // Passes the group type as the notification object, so listeners can tell which group's
        // rows to redraw.
        NotificationCenter.DefaultCenter().PostNotification(NotifName.CHAT_INPUT_MESSAGE, type);
    }

    /// <summary>
    /// Looks the row up in whichever group is open right now; returns null when that group is
    /// missing or the index is out of range, e.g. index 5 with 5 chats.
    /// </summary>
    private static ChatMessage ChatAt(int index)
    {
        ChatGroupDetails group = SingleBase<ChatManager>.Instance().GetGroup(SingleBase<ChatManager>.Instance().CurrentGroup);
        if (group == null || index < 0 || index >= group.chats.Count)
            return null;
        return group.chats[index];
    }

    public static void ClickHongbao(int index)
    {
        // Read once here: the red packet callback below runs later and uses this captured type,
        // even if the open group has changed since.
        GroupType type = SingleBase<ChatManager>.Instance().CurrentGroup;
        ChatMessage chat = ChatAt(index);
        ChatMessageHongbao hongbao = chat == null ? null : chat.msg as ChatMessageHongbao;
        if (hongbao == null)
            return;
        if (hongbao.getted)
        {
            UIUtils.ShowAutoTip("红包已领取");
            return;
        }
        // In the main story a tutorial step may take the tap; when it does, the packet is not
        // opened here.
        if (type == GroupType.Main && TutorialUtils.Tutorial_ClickHongbao())
            return;

        // Maps the group to a red packet kind; any group not listed, such as City, stays world.
        RedPackManager.GameRedPacket redType = RedPackManager.GameRedPacket.world;
        if (type == GroupType.Main)
            redType = RedPackManager.GameRedPacket.newPeople;
        else if (type == GroupType.Family)
            redType = RedPackManager.GameRedPacket.family;
        else if (type == GroupType.Kin)
            redType = RedPackManager.GameRedPacket.kinGroup;

        // On success the packet is marked claimed in memory and in the save. The main story
        // records it against its latest line and returns early, because Main_SetGetted already
        // posts the redraw.
        UIUtils.OpenRedpacket(redType, delegate
        {
            hongbao.getted = true;
            if (type == GroupType.Main)
            {
                ChatSaveHelper.Main_SetGetted();
                return;
            }
            // Family claims are saved by row index into the saved lines; every other group keys
            // the claim by packet id and the message's web timestamp.
            if (type == GroupType.Family)
                ChatSaveHelper.Family_SetGetted(index);
            else
                ChatSaveHelper.World_SetHongbaoGetted(hongbao.id, chat.webTimestamp);
            UpdateMessage(type);
        }, null, chat.user);
    }

    /// <summary>
    /// A help link of the story plays its level, unless it has been won already.
    /// </summary>
    public static void ClickLink(int index)
    {
        ChatMessage chat = ChatAt(index);
        // Only link rows count, and only while the main story is open.
        if (chat == null || chat.type != ChatType.Link || SingleBase<ChatManager>.Instance().CurrentGroup != GroupType.Main)
            return;
        // Row index plus Main_Left gives the table id that was marked done; e.g. Main_Left 100 and
        // index 3 check id 103.
        if (ChatSaveHelper.Main_IsDone(ChatConfigHelper.Main_Left + index))
        {
            UIUtils.ShowAutoTip("已经帮过他了");
            return;
        }
        // Unless the tutorial takes the tap, this plays the level of the story's latest line, not
        // of the tapped row.
        if (!TutorialUtils.Tutorial_LinkClick())
            ChatSaveHelper.Main_LevelEnter();
    }

    /// <summary>
    /// Claims a system card's gold, three times as much after a reward video.
    /// </summary>
    public static void ClickSystem(int index, bool treble)
    {
        GroupType type = SingleBase<ChatManager>.Instance().CurrentGroup;
        ChatMessage chat = ChatAt(index);
        ChatMessageSystem data = chat == null ? null : chat.msg as ChatMessageSystem;
        if (data == null || data.getted)
            return;
        // getted is checked again because claim can run later, from the video callback, when the
        // card may have been claimed in the meantime.
        System.Action claim = delegate
        {
            if (data.getted)
                return;
            // The gold arrives as text from ChatSystemGetGold; with gold 50 and treble it parses
            // "150".
            int gold = int.Parse(ChatMsgHelper.ChatSystemGetGold(data, treble));
            UserDataManager.AddCurrency(CurrencyType.gold, gold);
            data.getted = true;
            // Only family cards have their claim saved; in any other group the flag is set in
            // memory only.
            if (type == GroupType.Family)
                ChatSaveHelper.Family_SetGetted(index);
            UpdateMessage(type);
            UIUtils.ShowAutoTip("获得金币X" + gold);
        };
        // With treble, the claim runs from the reward video's callback; without it, it runs at
        // once.
        if (treble)
            UIUtils.OpenRewardVideo(Statistics.Video_Point_Name.chat_system_treble, claim);
        else
            claim();
    }
}
