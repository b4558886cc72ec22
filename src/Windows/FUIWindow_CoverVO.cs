/*
 * Loading cover. ReStart empties the bar on each show, and UpdateLoading, registered once in
 * InitOnAwake, moves the bar as notifications arrive; when a notification carries only a value,
 * the text stays as it was.
 */
using System.Collections;
using FairyGUI;
using FengMian;

/// <summary>
/// Loading screen: shows the progress and text posted as "update_loading" ([value] or [value, text]).
/// </summary>
public class FUIWindow_CoverVO : FUIWindowBase
{
    protected UI_Cover _fui;

    public override void InitOnAwake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, UpdateLoading, "update_loading");
    }

    public override void ReStart()
    {
        _fui.m_bar.value = 0;
    }

    void UpdateLoading(Notification notif)
    {
        ArrayList arr = (ArrayList)notif.Object;
        // The (float) cast unboxes, so arr[0] must be a boxed float; a boxed double or int throws
        // InvalidCastException.
        _fui.m_bar.value = (float)arr[0];
        if (arr.Count > 1)
        {
            _fui.m_text.text = (string)arr[1];
        }
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/FengMian");
        UI_Cover fui = UI_Cover.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_CoverVO fvo = new FUIWindow_CoverVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Cover)window;
    }
}
