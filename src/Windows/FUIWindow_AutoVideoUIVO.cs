using FairyGUI;
using Game;

/// <summary>
/// Overlay shown while an automatic video starts; ADDataManager disposes it.
/// </summary>
public class FUIWindow_AutoVideoUIVO : FUIWindowBase
{
    protected UI_AutoVideoUI _fui;

    public override void InitOnAwake()
    {
    }

    public override void ReStart()
    {
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/Game");
        UI_AutoVideoUI fui = UI_AutoVideoUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_AutoVideoUIVO fvo = new FUIWindow_AutoVideoUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_AutoVideoUI)window;
    }
}
