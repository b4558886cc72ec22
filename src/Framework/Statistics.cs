/*
 * Turns analytics calls into Debug.Log lines of the form "[stat] name value", using enum names as
 * values.
 */
using UnityEngine;

/// <summary>
/// Analytics events. There is no analytics service here: each event is logged.
/// </summary>
public static class Statistics
{
    /// <summary>
    /// Placement names, sent as the value of the video events and spelled as their enum names.
    /// </summary>
    public enum Video_Point_Name
    {
        auto_poup,
        autoInterstialVideo,
        chat_system_treble,
        level_redpacket,
    }

    /// <summary>
    /// Buttons reported by ClickBtn under the event click_btn.
    /// </summary>
    public enum ClickHomeBtnType
    {
        home_answer,
        home_build,
        home_exam,
        home_recruit,
        tab_msg_ui,
        tab_game_ui,
        msg_ui_tixian,
    }

    /// <summary>
    /// With no value, the line is just the prefix and the name; for example, Event("login_sdk")
    /// logs "[stat] login_sdk".
    /// </summary>
    private static void Event(string name, string value = null)
    {
        Debug.Log("[stat] " + name + (value != null ? " " + value : ""));
    }

    public static void ClickBtn(ClickHomeBtnType type) { Event("click_btn", type.ToString()); }

    public static void LoginSdk() { Event("login_sdk"); }
    public static void LoginSuccess() { Event("login_success"); }
    public static void LoginCannel() { Event("login_cancel"); }
    public static void LoadMainResFinish() { Event("load_main_res_finish"); }
    /// <summary>
    /// Both level events read UserDataManager.User, which loads the saved record if it has not been
    /// read yet.
    /// </summary>
    public static void OpenGameLevel() { Event("open_game_level", UserDataManager.User.level.ToString()); }
    public static void ExitStage() { Event("exit_stage", UserDataManager.User.level.ToString()); }

    public static void VideoClick(Video_Point_Name name) { Event("video_click", name.ToString()); }
    public static void VideoPlay(Video_Point_Name name) { Event("video_play", name.ToString()); }
    public static void VideoSuccess(Video_Point_Name name) { Event("video_success", name.ToString()); }
    /// <summary>
    /// The value joins the placement and desc with a space; for example, VideoFail(level_redpacket,
    /// "timeout") logs "[stat] video_fail level_redpacket timeout".
    /// </summary>
    public static void VideoFail(Video_Point_Name name, string desc) { Event("video_fail", name + " " + desc); }

    public static void ClickBindingWechat() { Event("click_binding_wechat"); }
    public static void BindingWechatSucceed() { Event("binding_wechat_succeed"); }
    /// <summary>
    /// The money string is logged exactly as given.
    /// </summary>
    public static void ClickTixianBtn(string money) { Event("click_tixian", money); }
    public static void TixianSucceed(string money) { Event("tixian_succeed", money); }
    /// <summary>
    /// The bool is logged as True or False.
    /// </summary>
    public static void OpenAppstoreComment(bool open) { Event("open_appstore_comment", open.ToString()); }

    public static void Tutorial_Talklist_Hongbao() { Event("tutorial_talklist_hongbao"); }
    public static void Tutorial_Newpeople_Succeed() { Event("tutorial_newpeople_succeed"); }
    public static void Tutorial_Newpeople_Failed() { Event("tutorial_newpeople_failed"); }
    public static void Tutorial_Happy_Save() { Event("tutorial_happy_save"); }
    public static void Tutorial_Link_Battle() { Event("tutorial_link_battle"); }
    public static void Tutorial_Battle_Guide() { Event("tutorial_battle_guide"); }
    public static void Tutorial_Battle_Finish() { Event("tutorial_battle_finish"); }
}
