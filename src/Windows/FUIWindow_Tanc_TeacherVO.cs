/*
 * Teacher popup whose ReStart rebuilds the list on every show from
 * TeacherManager.HaveTeacherInfos, with one pooled row per teacher showing its icon and name; the
 * close button only closes the popup.
 */
using System.Collections.Generic;
using FairyGUI;
using ZhuJieMian;

/// <summary>
/// Teacher popup: lists the owned teachers.
/// </summary>
public class FUIWindow_Tanc_TeacherVO : FUIWindowBase
{
    protected UI_Tanc_Teacher _fui;

    public override void InitOnAwake()
    {
        _fui.m_com.m_Btn_close.onClick.Add(() => { FUIPopupManager.Close(this); });
    }

    public override void ReStart()
    {
        // Returning the old rows to the pool first keeps a reopened popup from listing teachers
        // twice.
        _fui.m_com.m_List_teacher.RemoveChildrenToPool();
        List<TeacherInfoPO> infos = SingleBase<TeacherManager>.Instance().HaveTeacherInfos();
        for (int i = 0; i < infos.Count; i++)
        {
            UI_list_teacher item = _fui.m_com.m_List_teacher.AddItemFromPool() as UI_list_teacher;
            // icon is an item name in the 主界面 package and is turned into that item's resource URL.
            item.m_Img_icon.icon = UIPackage.GetItemURL("主界面", infos[i].icon);
            item.m_Text_name.text = infos[i].name;
        }
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_Tanc_Teacher window = UI_Tanc_Teacher.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_Tanc_TeacherVO fuiWindow = new FUIWindow_Tanc_TeacherVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Tanc_Teacher)window;
    }
}
