using FairyGUI;
using AllGlobal;

/// <summary>
/// Waiting overlay shown between UIUtils.ShowWait and HideWait.
/// </summary>
public class FUIWindow_WaitUIVO : FUIWindowBase
{
    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/AllGlobal");
        UI_WaitUI fui = UI_WaitUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_WaitUIVO fvo = new FUIWindow_WaitUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }
}
