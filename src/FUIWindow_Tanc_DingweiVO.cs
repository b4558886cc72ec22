/*
 * Runs the city selection popup. Refresh rebuilds the list from ChatCityManager, marks the row
 * whose description matches the current city, and scrolls that row into view. It runs on ReStart
 * and whenever "CHAT_CITY_CHANGED" is posted. Clicking a row only moves the highlight. The change
 * button passes that row's city to ChatCityManager, and the back button returns to the chat
 * screen.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using BxShiDuShuZiQiLvHuaBen;
using ZhuJieMian;

public class FUIWindow_Tanc_DingweiVO : FUIWindowBase
{
    protected UI_Tanc_Dingwei _fui;

    GList cityList;

    /// <summary>
    /// Row currently highlighted. OnClickItem and OnChange both read it.
    /// </summary>
    UI_list_dingwei selectedCity;

    public override void InitOnAwake()
    {
        _fui.m_com.m_Btn_close.onClick.Add(OnBack);
        _fui.m_com.m_Btn_change.onClick.Add(OnChange);
        cityList = _fui.m_com.m_List_city;

        NotificationCenter.DefaultCenter().AddObserver(this, Refresh, "CHAT_CITY_CHANGED");
    }

    public override void ReStart()
    {
        base.ReStart();
        Refresh();
    }

    private void Refresh(Notification notif = null)
    {
        string currentCityDesc = SingleBase<ChatCityManager>.Instance().CurrentCityDesc;
        _fui.m_com.m_Text_city.text = currentCityDesc;

        // Rows go back to the pool and are reused, so selection state and the click handler are
        // set again for every row.
        cityList.RemoveChildrenToPool();
        List<string> cityName = SingleBase<ChatCityManager>.Instance().CityList;
        int selectedIndex = 0;
        for (int i = 0; i < cityName.Count; i++)
        {
            string city = cityName[i];
            UI_list_dingwei item = cityList.AddItemFromPool() as UI_list_dingwei;
            item.thisCity = city;
            string desc = SingleBase<ChatCityManager>.Instance().GetDescFromCity(city);
            item.m_Text_list_name1.text = desc;
            item.m_Text_list_name2.text = desc;
            // The current city is matched by description, not by raw city name.
            if (desc == currentCityDesc)
            {
                selectedCity = item;
                selectedIndex = i;
                item.Select();
            }
            else
            {
                item.Unselect();
            }
            int index = i; //这里必须定义一个新的局部变量指向i,否则指向的i的值永远是最后一个值
            // onClick.Set replaces the handler, so a reused row does not build up handlers from
            // earlier refreshes.
            item.onClick.Set(() => {
                OnClickItem(index);
            });
        }

        // Picks how many rows to scroll past before the selected one. Index 0 or 1 gives 0. Near
        // the end, it clamps to Count minus 7. Otherwise it is index minus 1, so one row shows
        // above the selection. For 20 cities: index 1 gives 0, index 10 gives 9, and index 15 or
        // more gives 12.
        int x = 0;
        if (selectedIndex < 2)
        {
            x = 0;
        }
        else if (selectedIndex >= cityName.Count - 1 - 5)
        {
            x = cityName.Count - 1 - 5 - 1;
        }
        else
        {
            x = selectedIndex - 1;
        }
        // The offset is in pixels, using the selected row's height for every row, with no
        // animation.
        cityList.scrollPane.SetPosY(x * selectedCity.height, false);
    }

    /// <summary>
    /// The index matches the child position, because rows are added in cityList order.
    /// </summary>
    void OnClickItem(int index)
    {
        selectedCity.Unselect();
        UI_list_dingwei item = cityList.GetChildAt(index) as UI_list_dingwei;
        selectedCity = item;
        selectedCity.Select();
    }

    void OnBack()
    {
        // Tells the bottom bar to switch to channel 0, then swaps the city interface for the chat
        // interface.
        NotificationCenter.DefaultCenter().PostNotification("BOTTOM_UI_CHANNEL", 0);
        FUIManager.HideIF(FUIInterfaceId.CityChange);
        FUIManager.ShowIF(FUIInterfaceId.Chat);
    }

    void OnChange()
    {
        SingleBase<ChatCityManager>.Instance().ChangeCity(selectedCity.thisCity);
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_Tanc_Dingwei window = UI_Tanc_Dingwei.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_Tanc_DingweiVO fuiWindow = new FUIWindow_Tanc_DingweiVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Tanc_Dingwei)window;
    }
}
