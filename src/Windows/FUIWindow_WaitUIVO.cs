using FairyGUI;
using AllGlobal;

/// <summary>
/// Waiting overlay shown between UIUtils.ShowWait and HideWait.
/// </summary>
public class FUIWindow_WaitUIVO : FUIWindowBase
{
    protected UI_WaitUI _fui;

    public override void InitOnAwake()
    {
    }

    public override void ReStart()
    {
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/AllGlobal");
        UI_WaitUI fui = UI_WaitUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_WaitUIVO fvo = new FUIWindow_WaitUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_WaitUI)window;
    }
}
