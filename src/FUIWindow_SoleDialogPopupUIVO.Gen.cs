/*
 * Single-button dialog: ReStart reads the text and a callback from param, and the button closes
 * the popup and then runs the callback.
 */
using UnityEngine;
using System.Collections;
using FairyGUI;
using AllGlobal;

public class FUIWindow_SoleDialogPopupUIVO : FUIWindowBase
{
    protected UI_SoleDialogPopupUI _fui;

    public override void InitOnAwake()
    {
        // Add appends to the handlers rather than replacing them, so binding again would run
        // OnEnter twice.
        _fui.m_btn_enter.onClick.Add(this.OnEnter);
    }

    System.Action enterAction;
    public override void ReStart()
    {
        // param must be an ArrayList with a string at index 0 and an Action at index 1; the Action
        // may be null.
        ArrayList list = (ArrayList)this.param;
        string text = (string)list[0];
        enterAction = (System.Action)list[1];
        _fui.m_test.text = text;
    }

    void OnEnter()
    {
        // The popup is closed first, so the callback runs after the dialog is gone.
        FUIPopupManager.Close(this, false);
        this.enterAction?.Invoke();
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/AllGlobal");
        UI_SoleDialogPopupUI fui = UI_SoleDialogPopupUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_SoleDialogPopupUIVO fvo = new FUIWindow_SoleDialogPopupUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(FairyGUI.GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_SoleDialogPopupUI)window;
    }
}
