using FairyGUI;
using AllGlobal;

/// <summary>
/// Waiting overlay shown between UIUtils.ShowWaitControl and HideWaitControl.
/// </summary>
public class FUIWindow_WaitControlUIVO : FUIWindowBase
{
    protected UI_WaitControlUI _fui;

    public override void InitOnAwake()
    {
    }

    public override void ReStart()
    {
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/AllGlobal");
        UI_WaitControlUI fui = UI_WaitControlUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_WaitControlUIVO fvo = new FUIWindow_WaitControlUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_WaitControlUI)window;
    }
}
