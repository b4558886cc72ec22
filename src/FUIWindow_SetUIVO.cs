/*
 * Runs the settings popup: a background-music toggle, a vibration toggle, privacy and
 * user-agreement links, and the account id. The id is filled in when the red-packet manager has a
 * user, and again on the refresh notification. A hidden GM entry works this way: tapping the GM
 * button exactly ten times reveals an input box. Typing "GM", the current gold amount and a
 * newline then opens the GM popup and closes this one.
 */
using System;
using UnityEngine;
using FairyGUI;
using BxShiDuShuZiQiLvHuaBen;
using ZhuJieMian;
public class FUIWindow_SetUIVO : FUIWindowBase
{
    /// <summary>
    /// Counts GM button taps since the last ReStart. The input box is visible only while the count
    /// equals exactly 10.
    /// </summary>
    int TouchTimes = 0;

    protected UI_SetUI _fui;

    public override void InitOnAwake()
    {
        // Refreshes the id label when the red-packet user is refreshed.
        NotificationCenter.DefaultCenter().AddObserver(this, ReSetAllUser, "redpack_NOTIF_REFRESH_USER");

        _fui.m_com.m_btn_close.onClick.Add(CloseThis);
        _fui.m_com.m_btn_private.onClick.Add(() => { BXSDK.ShowPrivacy(); });
        _fui.m_com.m_btn_user.onClick.Add(() => { BXSDK.ShowUserAgreement(); });
        _fui.m_com.m_btn_select.onClick.Add(() => {
            SetSound();
            ReSetUI();
        });
        _fui.m_com.m_btn_select_v.onClick.Add(() => {
            SetVibrate();
            ReVibrateUI();
        });

        // The id label starts empty and stays empty until ReSetAllUser finds a user.
        _fui.m_com.m_user_id.text = "";
        ReSetUI();
        ReSetAllUser();
        ReVibrateUI();

        _fui.m_com.m_btn_private.text = "";
        _fui.m_com.m_btn_user.text = "";
    }

    /// <summary>
    /// Flips the stored vibrate flag between 1 and 0 and saves the user. Turning vibration on also
    /// vibrates for 100 as feedback.
    /// </summary>
    void SetVibrate()
    {
        if (UserDataManager.User.vibrate == 1)
        {
            UserDataManager.User.vibrate = 0;
            Debug.Log("震动@!关闭");
        }
        else
        {
            UserDataManager.User.vibrate = 1;
            BXSDK.Vibrate(100);
            Debug.Log("震动@!开启");
        }

        UserDataManager.SaveUser();

    }

    /// <summary>
    /// Controller index 1 shows vibration on and 0 shows off, matching vibrate == 1.
    /// </summary>
    void ReVibrateUI()
    {
        if (UserDataManager.User.vibrate == 1)
        {
            _fui.m_com.m_btn_select_v.c_type.SetSelectedIndex(1);
        }
        else
        {
            _fui.m_com.m_btn_select_v.c_type.SetSelectedIndex(0);
        }
    }


    /// <summary>
    /// Sets the sound toggle from AudioManager.IsBGMOn: index 1 when on, 0 when off.
    /// </summary>
    void ReSetUI()
    {
        if (AudioManager.IsBGMOn)
        {
            _fui.m_com.m_btn_select.c_type.SetSelectedIndex(1);
        }
        else
        {
            _fui.m_com.m_btn_select.c_type.SetSelectedIndex(0);
        }
    }

    public void ReSetAllUser(Notification notif = null)
    {
        if (TeldanexRedPacketManager.Instance != null && TeldanexRedPacketManager.Instance.User != null)
        {
            _fui.m_com.m_user_id.text = "id:" + TeldanexRedPacketManager.Instance.User.account;
        }
    }

    public override void ReStart()
    {
        // Resetting here means the ten taps must all happen within one opening of the popup.
        TouchTimes = 0;
        _fui.m_com.m_btn_gm.onClick.Add(TouchBegin);
        _fui.m_com.m_input.visible = false;
        _fui.m_com.m_input.onFocusIn.Add(InPut);
        _fui.m_com.m_input.onChanged.Add(InPutChange);


        _fui.m_com.m_btn_select.selected = AudioManager.IsBGMOn;
    }

    void InPut()
    {
        _fui.m_com.m_input.text = "";
    }

    /// <summary>
    /// Acts only when gold is not 0 and a newline has been typed. The text must then equal "GM",
    /// the gold amount and a newline. With 250 gold, "GM250\n" opens the GM popup and closes
    /// settings.
    /// </summary>
    void InPutChange()
    {
        string s = _fui.m_com.m_input.inputTextField.text;
        if (UserDataManager.GetCurrency(CurrencyType.gold) != 0 && s.Contains("\n"))
        {
            string stri = "GM" + UserDataManager.GetCurrency(CurrencyType.gold) + "\n";
            if (s == stri)
            {
                FUIPopupManager.Show(FUIWindowId.GMUI);
                FUIPopupManager.Close(this);
            }
        }
    }

    void TouchBegin()
    {
        TouchTimes += 1;
        _fui.m_com.m_input.visible = TouchTimes == 10;
    }


    void CloseThis()
    {
        FUIPopupManager.Close(this);
    }

    /// <summary>
    /// Calls the three AudioManager sound calls together. ReSetUI then reads IsBGMOn again to
    /// redraw the toggle.
    /// </summary>
    void SetSound()
    {
        AudioManager.SetBGMOff();
        AudioManager.SetSoundOff();
        AudioManager.SeverMusicSet();
    }

    public static FUIWindowBase CreateWindow()
    {
        UIPackage.AddPackage("UI/ZhuJieMian");
        UI_SetUI window = UI_SetUI.CreateInstance();
        GRoot.inst.AddChild(window);
        FUIWindow_SetUIVO fuiWindow = new FUIWindow_SetUIVO();
        fuiWindow.SetWindow(window);
        return fuiWindow;
    }

    public override void SetWindow(GComponent window)
    {
        base.SetWindow(window);
        _fui = (UI_SetUI)window;
    }
}
