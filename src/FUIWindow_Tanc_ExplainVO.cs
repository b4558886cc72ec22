/*
 * Shows the meaning and source of one idiom. The idiom string arrives as param. On each ReStart
 * the title is set and both rows are reset to "未找到定义！". The popup then looks up the idiom in
 * LevelDataManager.IdiomJObj, deserializes the entry into IdiomData, and replaces the pinyin and
 * any non-empty text fields. The results popup opens this window and passes the idiom text.
 */
using UnityEngine;
using FairyGUI;
using BxShiDuShuZiQiLvHuaBen;
using LitJson;
using FairyGUI.Utils;
using ZhuJieMian;

public class FUIWindow_Tanc_ExplainVO : FUIWindowBase
{


    protected UI_Tanc_Explain _fui;

    public override void InitOnAwake()
    {
        _fui.m_com.m_Btn_close.onClick.Add(OnClose);
        _fui.m_com.m_Btn_share.visible = false;
        _fui.m_com.m_Btn_share.onClick.Add(OnShare);
    }

    public override void ReStart()
    {
        // With no param, the popup keeps whatever content it showed last time.
        if (param == null)
            return;
        _fui.m_com.m_Com_title.m_title.text = (string)param;
        _fui.m_com.m_Com_title.m_pinyin.text = "";

        // The explanation list must already hold at least two UI_Com_Idiom_Explain children:
        // meaning first, then source.
        UI_Com_Idiom_Explain item1 = _fui.m_com.m_exp_list.GetChildAt(0) as UI_Com_Idiom_Explain;
        UI_Com_Idiom_Explain item2 = _fui.m_com.m_exp_list.GetChildAt(1) as UI_Com_Idiom_Explain;
        item1.m_title.text = "释义";
        item1.m_Text_wz_2.text = "未找到定义！";
        item2.m_title.text = "出处";
        item2.m_Text_wz_2.text = "未找到定义！";

        // Converts the LitJson entry to a string so Unity's JsonUtility can map it onto IdiomData.
        IdiomData po = JsonUtility.FromJson<IdiomData>(LevelDataManager.IdiomJObj[(string)param].ToString());

        if (po != null)
        {
            _fui.m_com.m_Com_title.m_pinyin.text = po.pron;
            // An empty field leaves the "未找到定义！" placeholder in place.
            if (po.expl != "")
                item1.m_Text_wz_2.text = po.expl;
            if (po.source != "")
                item2.m_Text_wz_2.text = po.source;
        }

    }

    void OnShare()
    {

    }

    void OnClose()
    {
        FUIPopupManager.Close(this);
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_Tanc_Explain window = UI_Tanc_Explain.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_Tanc_ExplainVO fuiWindow = new FUIWindow_Tanc_ExplainVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Tanc_Explain)window;
    }
}
