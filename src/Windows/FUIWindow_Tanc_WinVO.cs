using FairyGUI;
using ZhuJieMian;

/// <summary>
/// Exam passed: lists its idioms; taking the win records the exam and goes home where the admission letter plays.
/// </summary>
public class FUIWindow_Tanc_WinVO : FUIWindowBase
{
    protected UI_Tanc_Win _fui;

    public override void InitOnAwake()
    {
        _fui.m_Btn_home.onClick.Add(() => {
            // The exam played is the one on offer; it is saved as passed only here, where the
            // letter and the upgrade follow, so leaving on the win screen keeps it on offer.
            ExamInfoPO info = SingleBase<ExamManager>.Instance().UpExamInfo();
            if (info != null)
            {
                UserDataManager.RecordExamId(info.id);
            }
            UIUtils.ExamOverToMain(true);
            NotificationCenter.DefaultCenter().PostNotification("ADMISSIONLETTER");
        });
    }

    public override void ReStart()
    {
        FUIWindow_jiesuanVO.ShowIdioms(_fui.m_list_chengyu, param);
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_Tanc_Win window = UI_Tanc_Win.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_Tanc_WinVO fuiWindow = new FUIWindow_Tanc_WinVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Tanc_Win)window;
    }
}
