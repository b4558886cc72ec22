/*
 * On each show, names the current hero from HeroManager, or 无 when there is none. It then scans
 * HeroManager.infos for the next hero and shows that hero's name and the level that unlocks it;
 * when no hero is higher, it shows 已是最高 and an empty hint.
 */
using System.Collections.Generic;
using FairyGUI;
using ZhuJieMian;

/// <summary>
/// Hero popup: the current hero and the next one by level.
/// </summary>
public class FUIWindow_Tanc_StudyVO : FUIWindowBase
{
    protected UI_Tanc_Study _fui;

    public override void InitOnAwake()
    {
        _fui.m_com.m_Btn_close.onClick.Add(() => { FUIPopupManager.Close(this); });
    }

    public override void ReStart()
    {
        HeroInfoPO cur = SingleBase<HeroManager>.Instance().CurHeroInfo();
        _fui.m_com.m_Text_cur.text = cur != null ? cur.name : "无";

        // The next hero is the one with the lowest level above the current hero's.
        HeroInfoPO next = null;
        List<HeroInfoPO> infos = SingleBase<HeroManager>.Instance().infos;
        for (int i = 0; i < infos.Count; i++)
        {
            // With current level 5 and levels 3, 8 and 12, the 3 fails the first test, 8 is taken
            // and 12 fails the second test. With no current hero every entry qualifies, so the
            // lowest level wins; on equal levels the first one in the list stays, because the test
            // is strict.
            if ((cur == null || infos[i].levelId > cur.levelId) && (next == null || infos[i].levelId < next.levelId))
            {
                next = infos[i];
            }
        }
        _fui.m_com.m_Text_next.text = next != null ? next.name : "已是最高";
        // The hint gives the next hero's levelId as the level to finish.
        _fui.m_com.m_Text_next_hint.text = next != null ? "完成第" + next.levelId + "关后通过考试" : "";
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_Tanc_Study window = UI_Tanc_Study.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_Tanc_StudyVO fuiWindow = new FUIWindow_Tanc_StudyVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Tanc_Study)window;
    }
}
