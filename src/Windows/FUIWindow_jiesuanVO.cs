using System.Collections.Generic;
using FairyGUI;
using ZhuJieMian;

/// <summary>
/// Level result: lists the level's idioms (a tap explains one), then the next level or home.
/// </summary>
public class FUIWindow_jiesuanVO : FUIWindowBase
{
    protected UI_jiesuan _fui;

    public override void InitOnAwake()
    {
        _fui.m_Btn_next.onClick.Add(UIUtils.OverToBattle);
        _fui.m_Btn_home.onClick.Add(UIUtils.OverToMain);
        _fui.m_list_chengyu.onClickItem.Add(ShowIdiom);
    }

    public override void ReStart()
    {
        ShowIdioms(_fui.m_list_chengyu, param);
    }

    /// <summary>
    /// Fills a result list with the idioms handed on as the window's param (the exam win uses it too).
    /// </summary>
    internal static void ShowIdioms(GList idioms, object param)
    {
        idioms.RemoveChildrenToPool();
        List<string> list = param as List<string>;
        if (list == null)
            return;
        for (int i = 0; i < list.Count; i++)
        {
            UI_jiesuan_list item = idioms.AddItemFromPool() as UI_jiesuan_list;
            item.m_title.text = list[i];
        }
    }

    void ShowIdiom(EventContext context)
    {
        if (LevelDataManager.IdiomJObj == null)
            return;
        UI_jiesuan_list item = (UI_jiesuan_list)context.data;
        FUIPopupManager.Show(FUIWindowId.Tanc_Explain, item.m_title.text);
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_jiesuan window = UI_jiesuan.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_jiesuanVO fuiWindow = new FUIWindow_jiesuanVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_jiesuan)window;
    }
}
