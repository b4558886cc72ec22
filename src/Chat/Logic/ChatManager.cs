using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chat groups and their messages. The main story adds its lines one at a time while its group
/// is open; the family group keeps its lines and system cards in the save; the web groups mirror
/// their channels.
/// </summary>
public class ChatManager : SingleBase<ChatManager>
{
    private Dictionary<GroupType, ChatGroupDetails> groups = new Dictionary<GroupType, ChatGroupDetails>();
    private Dictionary<GroupType, ChatGroupPO> groupPos = new Dictionary<GroupType, ChatGroupPO>();
    private Dictionary<string, List<S2C_GetMessageVO>> channels = new Dictionary<string, List<S2C_GetMessageVO>>();
    private GroupType current = GroupType.Count;
    private int storyRun = 0;
    private int familyRun = 0;

    public bool UseWebChat => !SingleBase<OnlineParamManager>.Instance().isShieldChatGroup();

    /// <summary>
    /// The group whose talk is open, GroupType.Count when none.
    /// </summary>
    public GroupType CurrentGroup => current;

    public void Init()
    {
        groups.Clear();
        groupPos.Clear();
        foreach (ChatGroupPO po in PropertyManager.GetDic<ChatGroupPO>().Values)
        {
            groups[(GroupType)po.id] = new ChatGroupDetails(po);
            groupPos[(GroupType)po.id] = po;
        }
        ChatConfigHelper.InitConfig();

        RestoreMain();
        // The story's first line is there from the start, so the group shows in the chat list.
        if (GetGroup(GroupType.Main).chats.Count == 0)
            MainNext();
        RestoreFamily();
        foreach (ChatMsgPO po in PropertyManager.GetDic<ChatMsgPO>().Values)
        {
            if (po.group == (int)GroupType.Kin)
                GetGroup(GroupType.Kin).UpdateChat(ChatMsgHelper.ChatFromPo(po, po.user));
        }

        NotificationCenter.DefaultCenter().RemoveObserver(this);
        NotificationCenter.DefaultCenter().AddObserver(this, OnWebChanged, NotifName.CHAT_WEB_INIT);
        NotificationCenter.DefaultCenter().AddObserver(this, OnWebChanged, NotifName.CHAT_WEB_UPDATE);
        NotificationCenter.DefaultCenter().AddObserver(this, OnWebChanged, NotifName.CHAT_CITY_CHANGED);

        int signDays = ChatSaveHelper.System_SignToday();
        if (signDays > 0)
            AddSystem(ChatSystemType.Sign, signDays);
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(FamilyTimer(++familyRun));
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(WebConnect());
    }

    /// <summary>
    /// A frame after Init (the cities are loaded by then) the web chat locates the city and
    /// connects, unless the chat groups are shielded.
    /// </summary>
    private IEnumerator WebConnect()
    {
        yield return null;
        if (UseWebChat)
            SingleBase<ChatCityManager>.Instance().InitCityConnect();
    }

    public ChatGroupDetails GetGroup(GroupType type)
    {
        ChatGroupDetails group;
        groups.TryGetValue(type, out group);
        return group;
    }

    /// <summary>
    /// The talk of a group is shown: the web groups are rebuilt from their channels, the main story
    /// starts adding lines.
    /// </summary>
    public void EnterGroup(GroupType type)
    {
        current = type;
        storyRun++;
        if (ChatConfigHelper.IsWebGroup(type))
            RebuildWeb(type);
        if (type == GroupType.Main)
            SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(MainStory(storyRun));
    }

    public void ExitGroup()
    {
        current = GroupType.Count;
        storyRun++;
    }

    public List<S2C_GetMessageVO> GetChannelMessages(string channel)
    {
        List<S2C_GetMessageVO> list;
        if (!channels.TryGetValue(channel, out list))
        {
            list = new List<S2C_GetMessageVO>();
            channels[channel] = list;
        }
        return list;
    }

    private void Post(GroupType type)
    {
        NotificationCenter.DefaultCenter().PostNotification(NotifName.CHAT_UPDATE_MESSAGE, type);
    }

    #region Main story
    private void RestoreMain()
    {
        ChatGroupDetails group = GetGroup(GroupType.Main);
        int shown = ChatSaveHelper.Main_Shown();
        for (int i = 0; i < shown; i++)
        {
            int id = ChatConfigHelper.Main_Left + i;
            ChatMsgPO po = ChatMsgHelper.MsgPoAt(id);
            if (po == null)
                break;
            group.AddChat(ChatMsgHelper.ChatFromPo(po, po.user, ChatSaveHelper.Main_IsDone(id)));
        }
        group.UpdateTimestamp(ChatSaveHelper.Main_Time());
    }

    private IEnumerator MainStory(int run)
    {
        while (run == storyRun)
        {
            yield return new WaitForSeconds(ChatConfigHelper.Main_Auto_Wait_Time);
            if (run != storyRun || !MainNext())
                yield break;
        }
    }

    /// <summary>
    /// The story waits at an unopened red packet, at a help link whose level is not won yet, and
    /// during the tutorial's congratulation step.
    /// </summary>
    private bool MainBlocked()
    {
        ChatMessage latest = ChatGroupHelper.LatestChat(GetGroup(GroupType.Main));
        if (latest == null)
            return false;
        if (latest.type == ChatType.Hongbao && !((ChatMessageHongbao)latest.msg).getted)
            return true;
        int id = ChatConfigHelper.Main_Left + GetGroup(GroupType.Main).chats.Count - 1;
        if (latest.type == ChatType.Link && !ChatSaveHelper.Main_IsDone(id))
            return true;
        return TutorialUtils.IsTutorial() && TutorialUtils.IsTutorialIn(TutorialType.Happy_Save);
    }

    /// <summary>
    /// Adds the story's next line unless it waits; false once the story has ended.
    /// </summary>
    private bool MainNext()
    {
        ChatGroupDetails group = GetGroup(GroupType.Main);
        int id = ChatConfigHelper.Main_Left + group.chats.Count;
        if (id > ChatConfigHelper.Main_Right)
            return false;
        if (MainBlocked())
            return true;
        ChatMsgPO po = ChatMsgHelper.MsgPoAt(id);
        ChatMessage chat = ChatMsgHelper.ChatFromPo(po, po.user);
        group.UpdateChat(chat);
        ChatSaveHelper.Main_Add(group.latestTimestamp);
        // The tutorial step moves first, so the redrawn row shows its guide.
        if (TutorialUtils.IsTutorial())
        {
            if (chat.type == ChatType.Hongbao)
                TutorialUtils.Tutorial_SendHongbao();
            else if (chat.type == ChatType.Link)
                TutorialUtils.Tutorial_SendLink();
        }
        Post(GroupType.Main);
        return true;
    }
    #endregion

    #region Family
    private void RestoreFamily()
    {
        List<ChatSaveHelper.Line> lines = ChatSaveHelper.Family_Lines();
        if (lines.Count == 0)
        {
            int owner = GetGroup(GroupType.Family).familyOwner;
            AddFamily(ChatConfigHelper.Family_Say_Hi, owner);
            AddFamily(ChatConfigHelper.Family_Hongbao_Fuli, owner);
            return;
        }
        ChatGroupDetails group = GetGroup(GroupType.Family);
        foreach (ChatSaveHelper.Line line in lines)
        {
            group.AddChat(ChatMsgHelper.ChatFromPo(ChatMsgHelper.MsgPoAt(line.row), line.user, line.getted, line.time, line.gold, line.value));
            group.UpdateTimestamp(line.time);
        }
    }

    private void AddFamily(int row, int user, int gold = 0, double value = 0)
    {
        ChatMsgPO po = ChatMsgHelper.MsgPoAt(row);
        if (po == null)
            return;
        ChatGroupDetails group = GetGroup(GroupType.Family);
        long time = TimeUtil.UnixTimeSecond();
        ChatSaveHelper.Family_Add(new ChatSaveHelper.Line() { row = row, user = user, time = time, gold = gold, value = value });
        group.UpdateChat(ChatMsgHelper.ChatFromPo(po, user, false, time, gold, value));
        Post(GroupType.Family);
    }

    /// <summary>
    /// A random member says something and a family red packet comes, every
    /// Family_Hongbao_Online_Minutes of play.
    /// </summary>
    private IEnumerator FamilyTimer(int run)
    {
        while (run == familyRun)
        {
            yield return new WaitForSeconds(ChatConfigHelper.Family_Hongbao_Online_Minutes * 60f);
            if (run != familyRun)
                yield break;
            List<int> members = groupPos[GroupType.Family].heads;
            int user = members[Random.Range(0, members.Count)];
            AddFamily(ChatConfigHelper.FamilyRandomText(), user);
            AddFamily(ChatConfigHelper.FamilyRandomHongbao(), GetGroup(GroupType.Family).familyOwner);
        }
    }

    /// <summary>
    /// A system card in the family group: sign-in (value = days in a row, gold from the sign config),
    /// award (value = the day's count) or cash (value = yuan withdrawn); their gold is the row's.
    /// </summary>
    public void AddSystem(ChatSystemType type, double value)
    {
        ChatMsgPO po = ChatConfigHelper.SystemGetPo(type);
        if (po == null || GetGroup(GroupType.Family) == null)
            return;
        int gold = po.num;
        if (type == ChatSystemType.Sign)
            gold = ChatConfigHelper.System_Sign_Award_Base + ChatConfigHelper.System_Sign_Award_Add * ((int)value - 1);
        AddFamily(po.id, po.user, gold, value);
    }
    #endregion

    #region Web
    private void RebuildWeb(GroupType type)
    {
        ChatGroupDetails group = GetGroup(type);
        string channel = ChatSendUtil.GetChannelName(type);
        if (group == null || channel == null)
            return;
        group.ClearChat();
        foreach (S2C_GetMessageVO vo in GetChannelMessages(channel))
        {
            ChatMessage chat = ChatSendUtil.WebMessage2ChatMessage(vo);
            if (chat == null)
                continue;
            group.AddChat(chat);
            // server_time may be in milliseconds; the group keeps seconds.
            group.UpdateTimestamp(vo.server_time > 100000000000L ? vo.server_time / 1000 : vo.server_time);
        }
    }

    private void OnWebChanged(Notification notif)
    {
        RebuildWeb(GroupType.World);
        RebuildWeb(GroupType.City);
        Post(GroupType.World);
        Post(GroupType.City);
    }
    #endregion
}
