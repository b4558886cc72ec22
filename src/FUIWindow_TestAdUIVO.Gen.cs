/*
 * Test overlay whose ad panels are toggled by notifications. The native and banner notifications
 * carry a bool for visibility. The chaping notification only shows its panel, and the close button
 * hides it.
 */
using UnityEngine;
using FairyGUI;
using AllGlobal;

public class FUIWindow_TestAdUIVO : FUIWindowBase
{
    protected UI_TestAdUI _fui;

    public override void InitOnAwake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, ShowNative, "TEST_TYPE_NATIVE_AD");
        NotificationCenter.DefaultCenter().AddObserver(this, ShowBanner, "TEST_TYPE_BANNER_AD");
        NotificationCenter.DefaultCenter().AddObserver(this, ShowChaping, "TEST_TYPE_CHAPING_AD");
        _fui.m_btn_closeChaping.onClick.Add(() => { _fui.m_chaping.visible = false; });
    }

    /// <summary>
    /// Nothing is reset here, so panel states carry over between shows.
    /// </summary>
    public override void ReStart()
    {

    }

    void ShowNative(Notification notif)
    {
        // notif.Object must be a boxed bool, or the unboxing cast throws.
        bool act = (bool)notif.Object;
        _fui.m_nativeAd.visible = act;
    }

    void ShowBanner(Notification notif)
    {
        bool act = (bool)notif.Object;
        _fui.m_bannerAd.visible = act;
    }

    /// <summary>
    /// The payload is ignored; only the close button hides this panel.
    /// </summary>
    void ShowChaping(Notification notif)
    {
        _fui.m_chaping.visible = true;
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/AllGlobal");
        UI_TestAdUI fui = UI_TestAdUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_TestAdUIVO fvo = new FUIWindow_TestAdUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(FairyGUI.GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_TestAdUI)window;
    }
}
