/*
 * Recruit confirmation popup. Opening it records the next available teacher as owned and shows
 * that teacher's name and icon. Confirming closes the popup and posts "GAME_GET_TEACHER", which
 * makes the home screen refresh its teacher list and upgrade buttons.
 */
using FairyGUI;
using BxShiDuShuZiQiLvHuaBen;
using ZhuJieMian;

public class FUIWindow_Tanc_GetVO : FUIWindowBase
{

    protected UI_Tanc_Get _fui;

    public override void InitOnAwake()
    {
        _fui.m_com.m_Btn_qd.onClick.Add(()=> {
            FUIPopupManager.Close(this);
            NotificationCenter.DefaultCenter().PostNotification("GAME_GET_TEACHER");
        });
    }

    public override void ReStart()
    {
        // The teacher id is recorded when the popup opens, before the player confirms.
        TeacherInfoPO info = SingleBase<TeacherManager>.Instance().UpTeacherInfo();
        if (info == null)
        {
            // If no teacher upgrade is available, nothing is recorded and the fields keep their
            // old values.
            return;
        }
        UserDataManager.RecordTeacherId(info.id);
        _fui.m_com.m_title_laoshi.text = info.name;
        _fui.m_com.m_icon_laoshi.icon = UIPackage.GetItemURL("主界面", info.icon);
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_Tanc_Get window = UI_Tanc_Get.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_Tanc_GetVO fuiWindow = new FUIWindow_Tanc_GetVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Tanc_Get)window;
    }
}
