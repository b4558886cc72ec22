/*
 * Runs one chat group's talk window. ReStart reads the GroupType from param, enters that group in
 * ChatManager, sets the title and which input rows show, then redraws all rows; DisposeWindow
 * exits the group again. Handlers bound once in InitOnAwake read the type field, so buttons, emoji
 * picks and sends target the group last passed to ReStart. CHAT_UPDATE_MESSAGE and
 * CHAT_INPUT_MESSAGE notifications redraw the list, and only the first scrolls to the end. Typed
 * text goes out through SendText, which first checks for an empty trimmed text and a logged-in
 * account.
 */
using System.Collections.Generic;
using FairyGUI;
using Chat;

/// <summary>
/// A chat group's talk: its title with the family, rules and tips buttons, the rows of its messages,
/// and for the web groups the input row that sends text and emoji to the channel.
/// </summary>
public class FUIWindow_ChatUIVO : FUIWindowBase
{
    protected UI_ChatUI _fui;

    /// <summary>
    /// Group shown now; it is set only in ReStart and read by every handler, so it holds the enum's
    /// default value until the first ReStart.
    /// </summary>
    GroupType type;

    public override void InitOnAwake()
    {
        _fui.m_Title.m_btn_back.onClick.Add(Back);
        // The family popup gets the current group as its param.
        _fui.m_Title.m_btn_menu.onClick.Add(() => { FUIPopupManager.Show(FUIWindowId.ChatFamily, type); });
        _fui.m_Title.m_btn_warn.onClick.Add(() => { FUIPopupManager.Show(FUIWindowId.ChatRegulation); });

        UI_InputFieldTask task = _fui.m_InputField.m_task;
        task.m_sign.onClick.Add(() => { FUIPopupManager.Show(FUIWindowId.ChatTips, ChatTipsType.Sign); });
        task.m_like.onClick.Add(() => { FUIPopupManager.Show(FUIWindowId.ChatTips, ChatTipsType.Like); });
        task.m_task.onClick.Add(() => { FUIPopupManager.Show(FUIWindowId.ChatTips, ChatTipsType.Task); });

        UI_InputFieldEdit edit = _fui.m_InputField.m_edit;
        edit.m_btn_send.onClick.Add(SendText);
        // Enter in the input sends what was typed before it.
        edit.m_input.onChanged.Add(() =>
        {
            // Every newline is removed before sending, so a pasted multi-line text goes out as one
            // joined line.
            if (edit.m_input.text.Contains("\n"))
            {
                edit.m_input.text = edit.m_input.text.Replace("\n", "");
                SendText();
            }
        });
        edit.m_btn_emoji.onClick.Add(() => { _fui.m_InputField.m_emoji.visible = !_fui.m_InputField.m_emoji.visible; });

        GList emojis = _fui.m_InputField.m_emoji.m_list;
        // Old items go back to the pool first; the picker is filled once here, one item per key of
        // the ChatEmojiPO table.
        emojis.RemoveChildrenToPool();
        foreach (int id in PropertyManager.GetDic<ChatEmojiPO>().Keys)
        {
            UI_Emoji item = (UI_Emoji)emojis.AddItemFromPool();
            // The emoji id is kept on the item's data, where the click handler below reads it
            // back.
            item.data = id;
            item.m_loader.texture = ChatMsgHelper.EmojiPoTexture(id);
        }
        emojis.onClickItem.Add((EventContext context) =>
        {
            _fui.m_InputField.m_emoji.visible = false;
            // context.data is the clicked item, and its data is unboxed with an int cast to match
            // what was stored above.
            ChatSendUtil.SendEmoji(type, (int)((GObject)context.data).data);
        });

        // Both observers are added once, with this window as the observer object.
        NotificationCenter.DefaultCenter().AddObserver(this, OnUpdate, NotifName.CHAT_UPDATE_MESSAGE);
        NotificationCenter.DefaultCenter().AddObserver(this, OnInput, NotifName.CHAT_INPUT_MESSAGE);
    }

    public override void ReStart()
    {
        // param is unboxed as a GroupType, so a null param throws here.
        type = (GroupType)param;
        // The group is entered before it is read; DisposeWindow leaves it with ExitGroup.
        SingleBase<ChatManager>.Instance().EnterGroup(type);
        _fui.m_Title.m_title.text = ChatGroupHelper.LongTitle(SingleBase<ChatManager>.Instance().GetGroup(type));
        // Only web groups get the edit row, only the family group gets the task row, and the emoji
        // panel always starts hidden.
        _fui.m_InputField.m_edit.visible = ChatConfigHelper.IsWebGroup(type);
        _fui.m_InputField.m_emoji.visible = false;
        _fui.m_InputField.m_task.visible = type == GroupType.Family;
        Refresh(true);
    }

    void OnUpdate(Notification notif)
    {
        // A notification whose object is not a GroupType refreshes every open talk; one naming
        // another group is ignored.
        if (notif.Object is GroupType && (GroupType)notif.Object != type)
        {
            return;
        }
        Refresh(true);
    }

    void OnInput(Notification notif)
    {
        if (notif.Object is GroupType && (GroupType)notif.Object != type)
        {
            return;
        }
        // Input notifications redraw the rows without forcing a scroll to the bottom.
        Refresh(false);
    }

    /// <summary>
    /// Redraws every row from the group's chats; a new message scrolls the talk to its end.
    /// </summary>
    void Refresh(bool toBottom)
    {
        GList list = _fui.m_TalkField.m_list;
        // Each refresh rebuilds every row from the pool: with 3 chats, 3 items are added and given
        // the indexes 0, 1 and 2.
        list.RemoveChildrenToPool();
        List<ChatMessage> chats = SingleBase<ChatManager>.Instance().GetGroup(type).chats;
        for (int i = 0; i < chats.Count; i++)
        {
            UI_TalkItem item = (UI_TalkItem)list.AddItemFromPool();
            item.SetChat(chats[i], i);
        }
        if (toBottom)
        {
            list.scrollPane.ScrollBottom();
        }
    }

    void SendText()
    {
        GTextInput input = _fui.m_InputField.m_edit.m_input;
        // Spaces around the text are trimmed; an all-blank entry sends nothing and stays in the
        // field.
        string text = input.text.Trim();
        if (text == "")
        {
            return;
        }
        // Without a user account, a tip asks the user to log in and the typed text is kept.
        if (ChatSendUtil.GetUserAccount() == null)
        {
            UIUtils.ShowAutoTip("请先登录");
            return;
        }
        ChatSendUtil.SendText(type, text);
        // The field is cleared only after the text has been handed to ChatSendUtil.
        input.text = "";
    }

    void Back()
    {
        FUIPopupManager.Close(this);
        // A talk reopened at the start has no chat list under it.
        FUIManager.ShowIF(FUIInterfaceId.Chat);
    }

    public override void DisposeWindow()
    {
        // Leaves the group entered in ReStart before the base disposes the window.
        SingleBase<ChatManager>.Instance().ExitGroup();
        base.DisposeWindow();
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/Chat");
        UI_ChatUI fui = UI_ChatUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_ChatUIVO fvo = new FUIWindow_ChatUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        // Handlers reach the controls only through _fui, which is set here.
        _fui = (UI_ChatUI)window;
    }
}
