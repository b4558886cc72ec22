/*
 * Short wait popup that closes itself one second after each ReStart, using a coroutine on the
 * shared CoroutineManger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using AllGlobal;

public class FUIWindow_WaitLoginUIVO : FUIWindowBase
{
    protected UI_WaitLoginUI _fui;

    public override void InitOnAwake()
    {
    }

    public override void ReStart()
    {
        // Each ReStart starts a new coroutine, so two ReStarts within a second queue two Close
        // calls.
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        // WaitForSeconds uses scaled time, so Time.timeScale stretches or shortens the delay.
        yield return new WaitForSeconds(1);
        FUIPopupManager.Close(this, false);
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/AllGlobal");
        UI_WaitLoginUI fui = UI_WaitLoginUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_WaitLoginUIVO fvo = new FUIWindow_WaitLoginUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(FairyGUI.GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_WaitLoginUI)window;
    }
}
