/*
 * Shows the result of an opened red packet. ReStart takes the packet type and amount from param
 * and shows the amount through RedPackManager.CoverMoney with 元 added. Confirming closes the popup
 * and, for a newPeople packet only, moves the tutorial on.
 */
using System;
using System.Collections;
using FairyGUI;
using HongBao;

/// <summary>
/// What an opened red packet held. param: ArrayList [TeldanexRedPacketManager.RedPacketType type,
/// money in 1/10000 yuan, ...].
/// </summary>
public class FUIWindow_GongxiHuodeUIVO : FUIWindowBase
{
    protected UI_GongxiHuodeUI _fui;

    TeldanexRedPacketManager.RedPacketType type;

    public override void InitOnAwake()
    {
        _fui.m_btn_confirm.onClick.Add(Confirm);
    }

    public override void ReStart()
    {
        ArrayList par = (ArrayList)param;
        // The type is kept for Confirm.
        type = (TeldanexRedPacketManager.RedPacketType)par[0];
        double money = Convert.ToDouble(par[1]);
        _fui.m_money.text = SingleBase<RedPackManager>.Instance().CoverMoney(money) + "元";
    }

    void Confirm()
    {
        FUIPopupManager.Close(this);
        // The popup is closed before the tutorial step runs.
        if (type == TeldanexRedPacketManager.RedPacketType.newPeople)
        {
            TutorialUtils.Tutorial_HappyGetSucceed();
        }
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/HongBao");
        UI_GongxiHuodeUI fui = UI_GongxiHuodeUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_GongxiHuodeUIVO fvo = new FUIWindow_GongxiHuodeUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_GongxiHuodeUI)window;
    }
}
