/*
 * Static popup whose only behaviour is a back button that closes it through FUIPopupManager.
 */
using UnityEngine;
using FairyGUI;
using Chat;

public class FUIWindow_ChatRegulationVO : FUIWindowBase
{
    protected UI_ChatRegulation _fui;

    public override void InitOnAwake()
    {
        this._fui.m_btn_back.onClick.Set(() => { FUIPopupManager.Close(this, false); });
    }

    /// <summary>
    /// Loads the Chat package, attaches a new view to GRoot and binds it through SetWindow.
    /// </summary>
    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/Chat");
        UI_ChatRegulation fui = UI_ChatRegulation.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_ChatRegulationVO fvo = new FUIWindow_ChatRegulationVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(FairyGUI.GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_ChatRegulation)window;
    }
}
