/*
 * Runs the bottom tab bar that switches between the Main, Chat and CityChange interfaces. Each tab
 * button hides the other listed interfaces and then shows its own. ReStart and the
 * REFRESH_OL_PARAM notification both recompute the bar's visibility. The BOTTOM_UI_CHANNEL
 * notification selects a page on the bar's controller. _fui is assigned only in SetWindow, so
 * SetWindow must run before InitOnAwake or any handler.
 */
using UnityEngine;
using FairyGUI;
using Chat;

public class FUIWindow_BottomUIVO : FUIWindowBase
{
    protected UI_BottomUI _fui;

    /// <summary>
    /// The set of interfaces that ShowIF treats as mutually exclusive.
    /// </summary>
    FUIInterfaceId[] allIF = new FUIInterfaceId[]
{
        FUIInterfaceId.Main,
        FUIInterfaceId.Chat,
        FUIInterfaceId.CityChange
};

    /// <summary>
    /// Every listed interface except id is hidden before id is shown, so only the requested one is
    /// left showing.
    /// </summary>
    void ShowIF(FUIInterfaceId id)
    {
        foreach (var item in this.allIF)
        {
            if (item != id)
            {
                FUIManager.HideIF(item);
            }
        }
        FUIManager.ShowIF(id);
    }

    public override void InitOnAwake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, RefreshOLParam, "REFRESH_OL_PARAM");
        NotificationCenter.DefaultCenter().AddObserver(this, BottomUIChannel, "BOTTOM_UI_CHANNEL");
        // onClick.Set replaces any earlier handler, so binding again does not stack clicks.
        _fui.m_btn01.onClick.Set(delegate { ShowIF(FUIInterfaceId.Chat); Statistics.ClickBtn(Statistics.ClickHomeBtnType.tab_msg_ui); });
        _fui.m_btn02.onClick.Set(delegate { ShowIF(FUIInterfaceId.Main); Statistics.ClickBtn(Statistics.ClickHomeBtnType.tab_game_ui); });
        _fui.m_btn04.touchable = true;
        _fui.m_btn04.onClick.Set(delegate { ShowIF(FUIInterfaceId.CityChange); });
    }

    public override void ReStart()
    {
        base.ReStart();
        RefreshOLParam(null);
    }

    void RefreshOLParam(Notification notif = null)
    {
        // The two test-mode checks take precedence: in either mode the bar stays hidden whatever
        // the tutorial progress.
        if (SingleBase<OnlineParamManager>.Instance().IsHuaweiTestMode() ||
            SingleBase<OnlineParamManager>.Instance().IsTeldanexSdkTestMode())
        {
            _fui.visible = false;
            return;
        }
        _fui.visible = TutorialUtils.IsPassLevel();
    }

    void BottomUIChannel(Notification notif)
    {
        // Visibility is refreshed before the page switch.
        RefreshOLParam(null);
        // notif.Object must be a boxed int, or the unboxing cast throws.
        int value = (int)notif.Object;
        _fui.c_page.SetSelectedIndex(value);
    }

    protected override void PressBLogic()
    {
        // In this test mode the back-press does nothing; otherwise the SDK exit runs and records
        // the exit stage in its callback.
        if (SingleBase<OnlineParamManager>.Instance().IsTeldanexSdkTestMode())
        {
            return;
        }

        BXSDKGlobalManager.Instance.SdkExit(() =>
        {
            Statistics.ExitStage();
        });
    }
    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/Chat");
        UI_BottomUI fui = UI_BottomUI.CreateInstance();
        GRoot.inst.AddChild(fui);

        FUIWindow_BottomUIVO fvo = new FUIWindow_BottomUIVO();
        fvo.SetWindow(fui);
        return fvo;
    }

    public override void SetWindow(FairyGUI.GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_BottomUI)window;
    }
}
