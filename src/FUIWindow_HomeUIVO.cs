/*
 * Drives the home screen. It shows the current hero, school building and recruited teachers as
 * Spine figures, and shows one upgrade button plus a "levels still needed" hint. Clicks and the
 * notifications "ADMISSIONLETTER" and "GAME_GET_TEACHER" lead to popups or to timed coroutines.
 * Those coroutines play an effect, record the new id in UserDataManager, then refresh the affected
 * section. A coroutine started once in InitOnAwake calls Update roughly once a second to start
 * speech bubbles. SetWindow must run before InitOnAwake and ReStart, because both dereference
 * _fui.
 */
using System;
using System.Collections;
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using BxShiDuShuZiQiLvHuaBen;
using LitJson;
using FairyGUI.Utils;
using ZhuJieMian;

public class FUIWindow_HomeUIVO : FUIWindowBase
{
    /// <summary>
    /// Role for the hero figure. InitOnAwake creates it, and UpdateHero and Update reuse it for the
    /// life of the window.
    /// </summary>
    private Role m_role;
    private HeroInfoPO _curHeroInfo;
    private HouseInfoPO _curHouseInfo;
    /// <summary>
    /// Guards UpdateTime so only one ticking coroutine is started. UpdateTime keeps running while
    /// this stays true.
    /// </summary>
    private bool UpdateOpen = false;
    /// <summary>
    /// Seconds collected since the last Update call. UpdateTime resets it to 0 once it passes 1.
    /// </summary>
    private float m_updateTime = 0;

    /// <summary>
    /// Teacher Roles cached by teacher name, so a refresh reuses the same Role for a teacher
    /// already on screen.
    /// </summary>
    Dictionary<string, Role> m_teacherDic = new Dictionary<string, Role>();
    /// <summary>
    /// Roles of the teachers currently listed. Update picks one at random to speak. UpdateTeacher
    /// rebuilds it on every refresh.
    /// </summary>
    List<Role> m_randomRole = new List<Role>();
    /// <summary>
    /// Countdown in Update calls, which is roughly seconds, until the next random teacher speech.
    /// It starts at 5.
    /// </summary>
    float randomInterval = 5;

    protected UI_HomeUI _fui;

    public override void InitOnAwake()
    {
        if (m_role == null)
        {
            m_role = new Role();
        }

        // Home buttons open popups or start flows. The school and body images open their info
        // popups.
        _fui.m_btn_dati.onClick.Add(GotoLevel);
        _fui.m_btn_build.onClick.Add(GotoBuild);
        _fui.m_btn_kaoshi.onClick.Add(GotoExam);
        _fui.m_btn_jiazhang.onClick.Add(GotoTeacher);
        _fui.m_Img_school.onClick.Add(()=> { FUIPopupManager.Show(FUIWindowId.Tanc_School); });
        _fui.m_Img_body.onClick.Add(()=> { FUIPopupManager.Show(FUIWindowId.Tanc_Study); });

        NotificationCenter.DefaultCenter().AddObserver(this, (Notification notif) => {
            OpenAdmissionLetter();
        }, "ADMISSIONLETTER");

        // Posted when the teacher-recruit popup is confirmed. The teacher list and the button and
        // hint state then change together.
        NotificationCenter.DefaultCenter().AddObserver(this, (Notification notif) => {
            UpdateTeacher();
            UpdateLevelCom();
        }, "GAME_GET_TEACHER");

        // InitOnAwake may run more than once, but the flag keeps a single UpdateTime loop alive.
        if (!UpdateOpen)
        {
            UpdateOpen = true;
            SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(UpdateTime());
        }
    }

    public override void ReStart()
    {
        // Shows levels completed as the current level minus one, so level 5 reads "已完成4关".
        _fui.m_com_level.m_title.text = "已完成" + (UserDataManager.User.level - 1) + "关";
        _fui.m_com_level.onClick.Add(()=> { FUIPopupManager.Show(FUIWindowId.GMUI); });
        UpdateHero();
        UpdateHouse();
        UpdateTeacher();
        UpdateLevelCom();
    }

    /// <summary>
    /// Shows at most one upgrade button, by priority: teacher first, then house, then exam. A
    /// lower-priority button appears only when every higher one has nothing to upgrade. It also
    /// updates the hint of how many levels remain until the nearest unlock.
    /// </summary>
    void UpdateLevelCom()
    {
        bool teacherUpInfo = SingleBase<TeacherManager>.Instance().UpTeacherInfo() != null;
        bool houseUpInfo = SingleBase<HouseManager>.Instance().UpHouseInfo() != null;
        bool examUpInfo = SingleBase<ExamManager>.Instance().UpExamInfo() != null;

        _fui.m_btn_jiazhang.visible = teacherUpInfo;
        _fui.m_btn_build.visible = !teacherUpInfo && houseUpInfo;
        _fui.m_btn_kaoshi.visible = !teacherUpInfo && !houseUpInfo && examUpInfo;

        int levelValue = 0;
        string leveStr = GetLeveComStr(out levelValue);
        // The hint is hidden when the remaining count is 0 or below, but its text is still
        // rewritten.
        _fui.m_level_des.visible = (levelValue > 0);
        _fui.m_level_des.text = "还差" + levelValue + "关" + leveStr;
    }

    /// <summary>
    /// Returns the message for whichever unlock needs the fewest remaining levels, and gives that
    /// count through level. Ties go to teacher, then house, then exam. For example, exam 3, house 2
    /// and teacher 5 gives house: level 2 and "可以兴建学府！".
    /// </summary>
    string GetLeveComStr(out int level)
    {
        int toExamLevel = SingleBase<ExamManager>.Instance().ForExamLevelNum();
        int toHouseLevel = SingleBase<HouseManager>.Instance().ForHouseLevelNum();
        int toTeacherLevel = SingleBase<TeacherManager>.Instance().ForTeacherLevelNum();

        if (toTeacherLevel <= toHouseLevel && toTeacherLevel <= toExamLevel)
        {
            level = toTeacherLevel;
            return "可以开家长会！";
        }

        if (toHouseLevel <= toExamLevel && toHouseLevel <= toTeacherLevel)
        {
            level = toHouseLevel;
            return "可以兴建学府！";
        }

        if (toExamLevel <= toHouseLevel && toExamLevel <= toTeacherLevel)
        {
            level = toExamLevel;
            return "可以考试！";
        }
        level = 0;
        return "";
    }

    //角色
    void UpdateHero()
    {

        // With no current hero, the school label and body image are hidden and no Spine is loaded.
        _curHeroInfo = SingleBase<HeroManager>.Instance().CurHeroInfo();
        _fui.m_com_school.visible = _curHeroInfo != null;
        _fui.m_Img_body.visible = _curHeroInfo!= null;
        if (_curHeroInfo == null)
        {
            return;
        }

        _fui.m_com_school.m_loader.text = _curHeroInfo.name;
        // The graph hosts the Role's wrapper, and the loaded Spine object is sized to the graph's
        // width and height.
        _fui.m_Img_body.m_graph.asGraph.SetNativeObject(m_role.m_wrapper);
        GameObject roleObj = Global.UILoadSpine(m_role.m_wrapper, _curHeroInfo.resId, new Vector2(_fui.m_Img_body.m_graph.width, _fui.m_Img_body.m_graph.height), 100f);
        m_role.SetRoleObj(roleObj);
        // Speech text goes to m_com_text, with timing and lines taken from the hero info. Update
        // then opens the speech.
        m_role.SetSpeak(_fui.m_com_text,_curHeroInfo.time, _curHeroInfo.interval, _curHeroInfo.speakData);
    }

    //房屋
    void UpdateHouse()
    {
        _curHouseInfo = SingleBase<HouseManager>.Instance().CurHouseInfo();
        if (_curHouseInfo == null)
        {
            return;
        }
        // The building picture comes from the "主界面" package, using the path stored on the current
        // house info.
        _fui.m_Img_school.m_loader.icon = UIPackage.GetItemURL("主界面", _curHouseInfo.path);
    }


    void UpdateTeacher()
    {
        // Rows go back to the pool and are reused, so each field is set again below.
        _fui.m_List_teacher.RemoveChildrenToPool();
        List<TeacherInfoPO> teacherInfoPOs = SingleBase<TeacherManager>.Instance().HaveTeacherInfos();
        m_randomRole.Clear();
        for (int i = 0; i < teacherInfoPOs.Count; i++)
        {
            UI_Btn_TeacherList item = _fui.m_List_teacher.AddItemFromPool() as UI_Btn_TeacherList;
            item.m_Img_icon.icon = UIPackage.GetItemURL("主界面", teacherInfoPOs[i].icon);
            item.m_Img_icon.color = Color.white;
            // The static icon is set but hidden, so the Spine figure in m_Img_effect is what
            // shows.
            item.m_Img_icon.visible = false;

            Role role = null;
            // A Role is created only the first time a teacher name appears. Later refreshes reload
            // the Spine into the cached Role's wrapper.
            if(!m_teacherDic.TryGetValue(teacherInfoPOs[i].name, out role))
            {
                role = new Role();
                m_teacherDic.Add(teacherInfoPOs[i].name, role);
            }
            m_randomRole.Add(role);
            item.m_Img_effect.asGraph.SetNativeObject(role.m_wrapper);
            GameObject teacherObj = Global.UILoadSpine(role.m_wrapper, teacherInfoPOs[i].resId, new Vector2(item.m_Img_effect.width, item.m_Img_effect.height), 100f);
            role.SetRoleObj(teacherObj);
            role.SetSpeak(item.m_text_speak, teacherInfoPOs[i].time, teacherInfoPOs[i].interval, teacherInfoPOs[i].speakData);
          
        }
        // Any teacher row opens the teacher popup, whichever row was clicked.
        _fui.m_List_teacher.onClickItem.Add(() => { FUIPopupManager.Show(FUIWindowId.Tanc_Teacher); });
    }

    void GotoLevel()
    {
        UIUtils.MainToBattle();
        Statistics.ClickBtn(Statistics.ClickHomeBtnType.home_answer);
    }

    void GotoExam()
    {
        FUIPopupManager.Show(FUIWindowId.Tanc_Text);
        Statistics.ClickBtn(Statistics.ClickHomeBtnType.home_exam);
    }

    /// <summary>
    /// Does nothing if no house upgrade is available. Otherwise it hides the button and plays the
    /// build effect and sound. The house record is updated later by BuildUpLevel.
    /// </summary>
    void GotoBuild()
    {
        HouseInfoPO newHouseInfo = SingleBase<HouseManager>.Instance().UpHouseInfo();
        if (newHouseInfo == null)
        {
            return;
        }
        _fui.m_btn_build.visible = false;
        _fui.m_Img_school.m_effect.visible = true;
        Global.ShowUISpine(_fui.m_Img_school.m_effect, Global.SPINE_EFFECT_BUILD, 100f);
        AudioManager.PlaySound(SoundId.game_uplv_sound);
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(BuildUpLevel(newHouseInfo));

        Statistics.ClickBtn(Statistics.ClickHomeBtnType.home_build);
    }

    /// <summary>
    /// Waits 1 second into the build effect, then records the new house id and refreshes the
    /// building and the buttons. After another 0.98 seconds it hides the effect.
    /// </summary>
    IEnumerator BuildUpLevel(HouseInfoPO info)
    {
        yield return new WaitForSeconds(1);
        UserDataManager.RecordHouseId(info.id);
        UpdateHouse();
        UpdateLevelCom();
        yield return new WaitForSeconds(0.98f);
        _fui.m_Img_school.m_effect.visible = false;
    }

    /// <summary>
    /// Opens the recruit popup only when a teacher upgrade exists. That popup records the teacher
    /// and posts GAME_GET_TEACHER.
    /// </summary>
    void GotoTeacher()
    {
        if(SingleBase<TeacherManager>.Instance().UpTeacherInfo() == null)
        {
            return;
        }
        FUIPopupManager.Show(FUIWindowId.Tanc_Get);

        Statistics.ClickBtn(Statistics.ClickHomeBtnType.home_recruit);
    }

    void OpenAdmissionLetter()
    {
        _fui.m_Letter_effect.visible = true;
        Global.ShowUISpine(_fui.m_Letter_effect.m_effect, Global.SPINE_EFFECT_LETTER, 100f);
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(RoleUpLvEffect());
    }

    /// <summary>
    /// Shows the letter effect for 2.5 seconds. If a hero upgrade exists, it then starts the role
    /// upgrade effect and hands off to RoleUpLv. Otherwise it stops with only the letter hidden.
    /// </summary>
    IEnumerator RoleUpLvEffect()
    {
        yield return new WaitForSeconds(2.5f);
        _fui.m_Letter_effect.visible = false;
        HeroInfoPO info = SingleBase<HeroManager>.Instance().UpHeroInfo();
        if (info == null)
        {
            yield break;
        }
        _fui.m_Img_body.m_effect.visible = true;
        Global.ShowUISpine(_fui.m_Img_body.m_effect, Global.SPINE_EFFECT_ROLE_UPLV, 100f);
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(RoleUpLv(info));
    }

    /// <summary>
    /// One second into the effect, records the new hero id and rebuilds the hero figure and
    /// buttons. It hides the effect one second later.
    /// </summary>
    IEnumerator RoleUpLv(HeroInfoPO info)
    {
        yield return new WaitForSeconds(1);
        UserDataManager.RecordHeroId(info.id);
        UpdateHero();
        UpdateLevelCom();
        yield return new WaitForSeconds(1);
        _fui.m_Img_body.m_effect.visible = false;
    }

    /// <summary>
    /// Called about once a second by UpdateTime. It keeps the hero's speech open and counts down
    /// randomInterval.
    /// </summary>
    private void Update()
    {

        if (!m_role.IsSpeakOpen())
        {
            m_role.SpeakOpen(true);
        }

        randomInterval--;
        if(randomInterval <= 0)
        {
            if (m_randomRole.Count > 0)
            {
                // When the countdown reaches 0, one listed teacher is picked and the countdown
                // restarts from that teacher's speak interval. With no teachers the countdown
                // keeps falling and is checked again on each later call.
                Role role = m_randomRole[BXRandomUtil.Range(0, m_randomRole.Count - 1)];
                randomInterval = role.SpeakInterval();
                if (!role.IsSpeakOpen())
                {
                    role.SpeakOpen(true);
                }
            }
        }
        
    }

    /// <summary>
    /// Runs every frame while UpdateOpen is true. When more than 1 second has built up, it resets
    /// the counter to 0, which drops any excess, and calls Update.
    /// </summary>
    private IEnumerator UpdateTime()
    {
        while (UpdateOpen)
        {
            m_updateTime += Time.deltaTime;
            if (m_updateTime > 1f)
            {
                m_updateTime = 0;
                Update();
            }
            yield return 0;
        }
    }

    /// <summary>
    /// Back-key handling. If the bottom UI window exists and is visible, nothing happens. Otherwise
    /// the SDK exit flow is shown, and its callback records the stage exit.
    /// </summary>
    protected override void PressBLogic()
    {
        FUIWindow_BottomUIVO bottomUI = SingleBase<FUIManager>.Instance().GetWindowById<FUIWindow_BottomUIVO>(FUIWindowId.BottomUI);
        if (bottomUI != null)
        {
            if (bottomUI.GetFuiWindow() != null && bottomUI.GetFuiWindow().visible)
                return;
        }

        //SDK 退出界面
        BXSDKGlobalManager.Instance.SdkExit(() =>
        {
            Statistics.ExitStage();
        });
    }

    /// <summary>
    /// Loads the "UI/ZhuJieMian" package, creates the view, adds it to the root and wraps it.
    /// SetWindow runs here, before any lifecycle call.
    /// </summary>
    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_HomeUI window = UI_HomeUI.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_HomeUIVO fuiWindow = new FUIWindow_HomeUIVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        // Keeps a typed reference to the generated view. Every other method reaches its widgets
        // through it.
        _fui = (UI_HomeUI)window;
    }
}
