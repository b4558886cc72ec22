using FairyGUI;
using Game;

/// <summary>
/// Overlay shown while an automatic video starts; ADDataManager disposes it.
/// </summary>
public class FUIWindow_AutoVideoUIVO : FUIWindowBase
{
    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/Game");
        UI_AutoVideoUI fui = UI_AutoVideoUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_AutoVideoUIVO fvo = new FUIWindow_AutoVideoUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }
}
