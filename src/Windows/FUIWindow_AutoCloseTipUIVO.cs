/*
 * CreateWindow adds the AllGlobal package, puts a new tip on GRoot and wraps it; SetWindow keeps
 * the typed view that ReStart fills before starting the timed close on the CoroutineManger
 * singleton.
 */
using System.Collections;
using FairyGUI;
using UnityEngine;
using AllGlobal;

/// <summary>
/// Toast: shows its param text and closes itself after 1.5 s. UIUtils.ShowAutoTip makes one per call.
/// </summary>
public class FUIWindow_AutoCloseTipUIVO : FUIWindowBase
{
    protected UI_AutoCloseTipUI _fui;

    public override void ReStart()
    {
        // param must be a string here; any other type makes this cast throw.
        _fui.m_text.text = (string)param;
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(DelayClose());
    }

    IEnumerator DelayClose()
    {
        yield return new WaitForSeconds(1.5f);
        // Closes this very instance, so overlapping tips each close on their own timer.
        FUIPopupManager.Close(this);
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/AllGlobal");
        UI_AutoCloseTipUI fui = UI_AutoCloseTipUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_AutoCloseTipUIVO fvo = new FUIWindow_AutoCloseTipUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_AutoCloseTipUI)window;
    }
}
