/*
 * Exam offer popup. ReStart asks ExamManager.UpExamInfo for the exam on offer and shows its name,
 * hiding the start button when there is none. StartExam asks again at tap time, and only then
 * closes the popup and switches to the exam.
 */
using FairyGUI;
using ZhuJieMian;

/// <summary>
/// Exam offer: shows the exam that can be taken now and starts it.
/// </summary>
public class FUIWindow_Tanc_TextVO : FUIWindowBase
{
    protected UI_Tanc_Text _fui;

    public override void InitOnAwake()
    {
        _fui.m_com.m_Btn_close.onClick.Add(() => { FUIPopupManager.Close(this); });
        _fui.m_com.m_Btn_start.onClick.Add(StartExam);
    }

    public override void ReStart()
    {
        ExamInfoPO info = SingleBase<ExamManager>.Instance().UpExamInfo();
        _fui.m_com.m_Text_exam.text = info != null ? info.name : "";
        _fui.m_com.m_Btn_start.visible = info != null;
    }

    void StartExam()
    {
        // A tap after the offer has gone does nothing and leaves the popup open.
        if (SingleBase<ExamManager>.Instance().UpExamInfo() == null)
            return;
        // The popup closes before the main screen is left.
        FUIPopupManager.Close(this);
        UIUtils.MainToExam();
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_Tanc_Text window = UI_Tanc_Text.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_Tanc_TextVO fuiWindow = new FUIWindow_Tanc_TextVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Tanc_Text)window;
    }
}
