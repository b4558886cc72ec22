/*
 * Lists every house stage from HouseManager.infos with its progress state. Owned stages show the
 * finished marker and "已完成". The stage whose levelId matches NextHouseInfo shows the "next"
 * marker. All other stages show "later". Each stage that is not finished shows the hint "完成第N关",
 * using its own levelId.
 */
using System.Collections.Generic;
using FairyGUI;
using BxShiDuShuZiQiLvHuaBen;
using ZhuJieMian;

public class FUIWindow_Tanc_SchoolVO : FUIWindowBase
{

    protected UI_Tanc_School _fui;

    public override void InitOnAwake()
    {
        _fui.m_com.m_Btn_close.onClick.Add(()=> {
            FUIPopupManager.Close(this);
        });
    }

    public override void ReStart()
    {
        // Rows come from the pool, so all three state markers are hidden before one is turned on.
        _fui.m_com.m_List_xf.RemoveChildrenToPool();
        List<HouseInfoPO> infos = SingleBase<HouseManager>.Instance().infos;
        for (int i = 0; i < infos.Count; i++)
        {
            UI_list_study_1 item = _fui.m_com.m_List_xf.AddItemFromPool() as UI_list_study_1;
            item.m_Text_list_name.text = infos[i].name;
            bool isHave = UserDataManager.IsOverHouseList(infos[i].id);
            item.m_List_State_finish.visible = false;
            item.m_List_State_next.visible = false;
            item.m_List_State_later.visible = false;
            if (isHave)
            {
                item.m_List_State_finish.visible = true;
                item.m_Text_list_hint.text = "已完成";
            }
            else
            {
                // The next house is fetched again for each unfinished row. It is compared by
                // levelId, and a null next marks every unfinished row "later".
                var next = SingleBase<HouseManager>.Instance().NextHouseInfo();
                if (next != null && next.levelId == infos[i].levelId)
                {
                    item.m_List_State_next.visible = true;
                }
                else
                {
                    item.m_List_State_later.visible = true;
                }
                item.m_Text_list_hint.text = "完成第" + infos[i].levelId + "关";
            }
        }
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_Tanc_School window = UI_Tanc_School.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_Tanc_SchoolVO fuiWindow = new FUIWindow_Tanc_SchoolVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Tanc_School)window;
    }
}
