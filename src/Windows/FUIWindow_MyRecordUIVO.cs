/*
 * Withdraw record popup. Each ReStart clears the list and reads WthdrawRecord from
 * TeldanexRedPacketManager when the manager exists. It switches c_type to page 0 when there are
 * records and to page 1 when there are none, then adds one row per record, starting from the last.
 * Each row shows the amount through CoverMoney, the create time and a state.
 */
using System.Collections.Generic;
using FairyGUI;
using HongBao;

/// <summary>
/// The wallet's withdraw records, newest first.
/// </summary>
public class FUIWindow_MyRecordUIVO : FUIWindowBase
{
    protected UI_MyRecordUI _fui;

    public override void InitOnAwake()
    {
        _fui.m_com.m_Btn_guanbi.onClick.Add(() => { FUIPopupManager.Close(this); });
    }

    public override void ReStart()
    {
        GList list = _fui.m_com.m_list;
        list.RemoveChildrenToPool();
        List<TeldanexRedPacketManager.WithdrawRecordRespose> records = null;
        if (TeldanexRedPacketManager.Instance != null)
        {
            records = TeldanexRedPacketManager.Instance.WthdrawRecord;
        }
        // A missing manager or a missing list counts as zero records.
        int count = records == null ? 0 : records.Count;
        // Page 1 tells that there is no record yet.
        _fui.m_com.c_type.SetSelectedIndex(count > 0 ? 0 : 1);
        // The loop walks backward, so the record stored last is shown first.
        for (int i = count - 1; i >= 0; i--)
        {
            UI_Com_mine_list item = (UI_Com_mine_list)list.AddItemFromPool();
            // money is a string read with int.Parse; text that is not an integer throws
            // FormatException.
            item.m_money.text = "提现" + SingleBase<RedPackManager>.Instance().CoverMoney(int.Parse(records[i].money)) + "元";
            item.m_time.text = records[i].create_time;
            // Only the order_status SUCCESS shows 已到账; every other status shows 审核中.
            item.m_state.text = records[i].order_status == "SUCCESS" ? "已到账" : "审核中";
        }
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/HongBao");
        UI_MyRecordUI fui = UI_MyRecordUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_MyRecordUIVO fvo = new FUIWindow_MyRecordUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_MyRecordUI)window;
    }
}
