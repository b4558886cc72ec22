/*
 * End-of-round results popup. It lists the idioms passed in as a string list. Clicking a row opens
 * the explanation popup for that idiom text. While the Return_Main tutorial step is active, a
 * guide is shown. The home button returns from the chat battle to the main screen.
 */
using System.Collections.Generic;
using FairyGUI;
using BxShiDuShuZiQiLvHuaBen;
using ZhuJieMian;

public class FUIWindow_Tanc_OverVO : FUIWindowBase
{

    protected UI_Tanc_Over _fui;

    public override void InitOnAwake()
    {
        _fui.m_Btn_home.onClick.Add(OnClose);
        _fui.m_Btn_share.visible = false;
        _fui.m_Btn_share.onClick.Add(OnShare);
    }

    public override void ReStart()
    {
        // The list is cleared before the null check, so a null param leaves it empty.
        _fui.m_list_chengyu.RemoveChildrenToPool();
        if (param == null)
            return;
        // param is expected to be a List<string>, with one row per idiom in the given order.
        List<string> list = param as List<string>;
        for (int i = 0; i < list.Count; i++)
        {
            UI_jiesuan_list item = _fui.m_list_chengyu.AddItemFromPool() as UI_jiesuan_list;
            item.m_title.text = list[i];
        }
        _fui.m_list_chengyu.onClickItem.Add(ShowIdiom);

        if (TutorialUtils.IsTutorialIn(TutorialType.Return_Main))
        {
            _fui.m_guide.visible = true;
        }
    }

    /// <summary>
    /// Does nothing until idiom data has loaded, because the explanation popup reads
    /// LevelDataManager.IdiomJObj.
    /// </summary>
    void ShowIdiom(EventContext context)
    {
        if (LevelDataManager.IdiomJObj == null)
            return;
        // The clicked row arrives as context.data, and its title is the idiom sent to the
        // explanation popup.
        UI_jiesuan_list item = (UI_jiesuan_list)context.data;
        FUIPopupManager.Show(FUIWindowId.Tanc_Explain, item.m_title.text);
    }

    void OnShare()
    {

    }

    void OnClose()
    {
        UIUtils.ChatBattleOverToMain();
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_Tanc_Over window = UI_Tanc_Over.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_Tanc_OverVO fuiWindow = new FUIWindow_Tanc_OverVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Tanc_Over)window;
    }
}
