/*
 * Overlay window with no controls or handlers of its own: CreateWindow loads the UI/AllGlobal
 * package, creates a UI_WaitControlUI, adds it to the root and wraps it through the base
 * SetWindow.
 */
using FairyGUI;
using AllGlobal;

/// <summary>
/// Waiting overlay shown between UIUtils.ShowWaitControl and HideWaitControl.
/// </summary>
public class FUIWindow_WaitControlUIVO : FUIWindowBase
{
    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/AllGlobal");
        UI_WaitControlUI fui = UI_WaitControlUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_WaitControlUIVO fvo = new FUIWindow_WaitControlUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }
}
