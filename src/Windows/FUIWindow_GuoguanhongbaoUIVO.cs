/*
 * Red packet popup shown before the packet is opened. ReStart unpacks param into the packet kind
 * and two callbacks, counts the show in two ADDataManager counters, and shows the sender or a
 * default title. Open runs DoOpen at once, or after a reward video for a level packet that
 * RedPackManager marks as video. DoOpen asks RedPackManager to open the packet; its completion
 * callback closes the popup, runs the open callback and, for newPeople packets, passes the amount
 * gained to the tutorial. Cancel closes the popup, runs the cancel callback and reports a
 * newPeople failure.
 */
using System;
using System.Collections;
using FairyGUI;
using HongBao;

/// <summary>
/// A red packet to open. param: ArrayList [RedPackManager.GameRedPacket type, Action open callback,
/// Action cancel callback, int sender user id (-1: none)].
/// </summary>
public class FUIWindow_GuoguanhongbaoUIVO : FUIWindowBase
{
    protected UI_GuoguanhongbaoUI _fui;

    RedPackManager.GameRedPacket gameType;
    Action openSuccess;
    Action cancel;

    public override void InitOnAwake()
    {
        _fui.m_com.m_btn_open.onClick.Add(Open);
        _fui.m_com.m_btn_close.onClick.Add(Cancel);
    }

    public override void ReStart()
    {
        ArrayList par = (ArrayList)param;
        gameType = (RedPackManager.GameRedPacket)par[0];
        // as Action leaves a field null when the element is not an Action; both callbacks are
        // null-checked before use.
        openSuccess = par[1] as Action;
        cancel = par[2] as Action;
        // par[3] must be a boxed int; a negative id means there is no sender.
        int user = (int)par[3];
        ADDataManager.RED_PACKAGE_SHOW_NATIVE_COUNT++;
        ADDataManager.RED_PACKAGE_SHOW_INSTER_COUNT++;

        string name = user >= 0 ? ChatMsgHelper.UserPoName(user) : "";
        // With no sender, or a name that comes back empty, the title falls back to 过关红包.
        _fui.m_com.m_name.text = name == "" ? "过关红包" : name + "的红包";
        // A negative id clears the head texture.
        _fui.m_com.m_head.texture = user >= 0 ? Global.GetNTextureHead(ChatMsgHelper.UserPoHead(user)) : null;
        _fui.m_com.m_desc.text = IsVideo() ? "看视频开红包" : "恭喜发财，大吉大利";
    }

    bool IsVideo()
    {
        return gameType == RedPackManager.GameRedPacket.level && RedPackManager.IsForeLevelRedPacketVideo();
    }

    void Open()
    {
        if (IsVideo())
        {
            UIUtils.OpenRewardVideo(Statistics.Video_Point_Name.level_redpacket, DoOpen);
            return;
        }
        DoOpen();
    }

    void DoOpen()
    {
        TeldanexRedPacketManager server = TeldanexRedPacketManager.Instance;
        // The amount before opening is read first, or 0 when the manager or user is missing, so
        // the callback can take the difference: 5000 before and 5300 after gives 300.
        int before = server != null && server.User != null ? server.User.amount : 0;
        // The enum cast keeps the numeric value, so each GameRedPacket member maps to the
        // RedPacketType member with the same number.
        SingleBase<RedPackManager>.Instance().OpenRedPacket((TeldanexRedPacketManager.RedPacketType)gameType, delegate
        {
            float money = TeldanexRedPacketManager.Instance.User.amount - before;
            // The popup is closed before any callback runs, both here and in Cancel.
            FUIPopupManager.Close(this);
            if (openSuccess != null)
            {
                openSuccess();
            }
            if (gameType == RedPackManager.GameRedPacket.newPeople)
            {
                TutorialUtils.Tutorial_NewPeopleSucceed(money);
            }
        });
    }

    void Cancel()
    {
        FUIPopupManager.Close(this);
        if (cancel != null)
        {
            cancel();
        }
        if (gameType == RedPackManager.GameRedPacket.newPeople)
        {
            TutorialUtils.Tutorial_NewPeopleFailed();
        }
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/HongBao");
        UI_GuoguanhongbaoUI fui = UI_GuoguanhongbaoUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_GuoguanhongbaoUIVO fvo = new FUIWindow_GuoguanhongbaoUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_GuoguanhongbaoUI)window;
    }
}
