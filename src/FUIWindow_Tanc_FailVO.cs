/*
 * Exam failure popup. It shows the current hero's Spine figure playing its sad animation. It
 * offers a retry, which returns to the exam, or a return to the main screen that passes false to
 * UIUtils.ExamOverToMain.
 */
using UnityEngine;
using FairyGUI;
using BxShiDuShuZiQiLvHuaBen;
using ZhuJieMian;

public class FUIWindow_Tanc_FailVO : FUIWindowBase
{

    /// <summary>
    /// One GoWrapper kept across openings. Each ReStart loads the hero Spine into it again.
    /// </summary>
    public GoWrapper m_wrapper;

    protected UI_Tanc_Fail _fui;

    public override void InitOnAwake()
    {
        if(m_wrapper == null)
        {
            m_wrapper = new GoWrapper();
        }

        _fui.m_com.m_Btn_Home.onClick.Add(OnClose);
        _fui.m_com.m_Btn_again.onClick.Add(ExamAgain);
    }

    /// <summary>
    /// With no current hero, no figure is loaded.
    /// </summary>
    public override void ReStart()
    {
        HeroInfoPO info = SingleBase<HeroManager>.Instance().CurHeroInfo();
        if (info == null)
        {
            return;
        }
        GameObject roleObj = Global.UILoadSpine(m_wrapper, info.resId,new Vector2(_fui.m_com.m_Img_role.width,_fui.m_com.m_Img_role.height), 100f);
        _fui.m_com.m_Img_role.asGraph.SetNativeObject(m_wrapper);
        // Plays the sad state on the first Animator found under the loaded object. No animation
        // plays if there is none.
        Animator animator = roleObj.GetComponentInChildren<Animator>();
        if(animator != null)
        {
            animator.Play(Role.Ani_sad);
        }
    }

    void ExamAgain()
    {
        UIUtils.ExamFailToExam();
    }

    void OnClose()
    {
        UIUtils.ExamOverToMain(false);
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_Tanc_Fail window = UI_Tanc_Fail.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_Tanc_FailVO fuiWindow = new FUIWindow_Tanc_FailVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_Tanc_Fail)window;
    }
}
