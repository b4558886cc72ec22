/*
 * Chat home window that lists chat groups and shows a withdraw button labelled with the money
 * total. InitOnAwake shrinks the group list by the notch height, registers observers, binds the
 * buttons and builds the list. It then starts a once-per-second coroutine that writes a countdown
 * to the next day into the Family group item's counting label. CHAT_UPDATE_MESSAGE rebuilds the
 * list and refreshes the countdown at once. The coroutine keeps running on the shared
 * CoroutineManger until DisposeWindow clears StillAlive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using Chat;

public class FUIWindow_ChatMainVO : FUIWindowBase
{
    protected UI_ChatMain _fui;
    public override void InitOnAwake()
    {
        int notchHeight = Global.GetNotchHeight();
        // For example, a notch of 80 reduces the group height by 80; each call of InitOnAwake
        // subtracts it again.
        if (notchHeight > 0)
        {
            _fui.m_group.height -= notchHeight;
        }
        NotificationCenter.DefaultCenter().AddObserver(this, RefreshOLParam, "REFRESH_OL_PARAM");
        NotificationCenter.DefaultCenter().AddObserver(this, ReSetAllMoney, "UI_SET_RAD_ALLMONEY");
        // Both money notifications route to the same label refresh.
        NotificationCenter.DefaultCenter().AddObserver(this, ReSetAllMoney, "redpack_NOTIF_REFRESH_USER");

        _fui.m_btn_tixian.onClick.Add(() => { FUIPopupManager.Show(FUIWindowId.GetMoneyListUI); Statistics.ClickBtn(Statistics.ClickHomeBtnType.msg_ui_tixian); });
        _fui.m_btn_add.visible = true;
        _fui.m_btn_add.onClick.Add(() => { FUIPopupManager.Show(FUIWindowId.SetUI); });
        InitGroup();
        // StillAlive must be true before StartCoroutine, because the coroutine runs its first
        // check immediately and would exit at once if the flag were still false.
        this.StillAlive = true;
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(this.Timer());
        NotificationCenter.DefaultCenter().AddObserver(this, delegate (Notification Notif)
        {
            this.InitGroup();
            this.RedTime();
        }, "CHAT_UPDATE_MESSAGE");

        _fui.m_loader.texture = Global.GetNTextureLink("title");
    }

    public override void ReStart()
    {
        RefreshOLParam(null);
        ReSetAllMoney(null);
    }


    /// <summary>
    /// Loop flag for Timer; once it is false, Timer exits at its next check, up to one second
    /// later.
    /// </summary>
    private bool StillAlive;
    /// <summary>
    /// Labels that RedTime writes to; InitGroup rebuilds this list together with the group items.
    /// </summary>
    private List<GTextField> redTimeTexts = new List<GTextField>();

    public override void DisposeWindow()
    {
        base.DisposeWindow();
        this.StillAlive = false;
    }

    /// <summary>
    /// Writes the countdown each second while StillAlive is true, because the coroutine belongs to
    /// the shared manager rather than to the window.
    /// </summary>
    private IEnumerator Timer()
    {
        while (true)
        {
            if (!this.StillAlive)
            {
                break;
            }
            this.RedTime();
            yield return new WaitForSeconds(1f);
        }
        yield break;
    }


    /// <summary>
    /// Builds the text once and writes the same value to every label; with no Family item it
    /// changes nothing.
    /// </summary>
    private void RedTime()
    {
        string text = "百元红包:" + TimeUtil.TimeToNextDayHHMMSS();
        foreach (var label in this.redTimeTexts)
        {
            label.text = text;
        }
    }

    private void InitGroup()
    {
        // Pooling the items and clearing the labels together keeps redTimeTexts from pointing at
        // items that went back to the pool.
        _fui.m_group.RemoveChildrenToPool();
        this.redTimeTexts.Clear();
        // A group shows if it has chats, but web groups follow UseWebChat instead; for example, a
        // web group with 0 chats still shows when UseWebChat is true.
        for (int i = 0; i < (int)GroupType.Count; i++)
        {
            ChatGroupDetails group = SingleBase<ChatManager>.Instance().GetGroup((GroupType)i);
            bool show = group.chats.Count > 0;
            if (ChatConfigHelper.IsWebGroup(group.type))
            {
                show = SingleBase<ChatManager>.Instance().UseWebChat;
            }
            if (show)
            {
                UI_GroupItem item = _fui.m_group.AddItemFromPool() as UI_GroupItem;
                item.SetMsg(group);
                if (group.type == GroupType.Family)
                {
                    this.redTimeTexts.Add(item.m_counting);
                }
            }
        }
    }

    void RefreshOLParam(Notification notif = null)
    {
        if (!SingleBase<OnlineParamManager>.Instance().IsOpenRedPacket())
        {
            _fui.m_btn_tixian.visible = false;
            return;
        }
        // The withdraw button is visible only while red packets are open.
        _fui.m_btn_tixian.visible = SingleBase<OnlineParamManager>.Instance().IsOpenRedPacket();
    }

    public void ReSetAllMoney(Notification notif = null)
    {
        // The title shows the converted amount followed by the 元 suffix.
        _fui.m_btn_tixian.m_title.text = SingleBase<RedPackManager>.Instance().CoverAboutRMB() + "元";
    }
    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/Chat");
        UI_ChatMain fui = UI_ChatMain.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_ChatMainVO fvo = new FUIWindow_ChatMainVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(FairyGUI.GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_ChatMain)window;
    }
}
