/// <summary>
/// One value per window; the int is the row id in Config/UIWindowPO.json.
/// </summary>
public enum FUIWindowId
{
    HomeUI = 1,
    BottomUI = 2,
    ChatMain = 3,
    ChatUI = 4,
    ChatFamily = 5,
    ChatRegulation = 6,
    ChatTips = 7,
    SetUI = 8,
    GMUI = 9,
    SoleDialogPopupUI = 10,
    TestAdUI = 11,
    WaitLoginUI = 12,
    AutoCloseTipUI = 13,
    WaitUI = 14,
    WaitControlUI = 15,
    AutoVideoUI = 16,
    Cover = 17,
    Battle = 18,
    jiesuan = 19,
    Tanc_Get = 20,
    Tanc_School = 21,
    Tanc_Explain = 22,
    Tanc_Fail = 23,
    Tanc_Over = 24,
    Tanc_Dingwei = 25,
    Tanc_Text = 26,
    Tanc_Win = 27,
    Tanc_Study = 28,
    Tanc_Teacher = 29,
    GuoguanhongbaoUI = 30,
    GongxiHuodeUI = 31,
    MyRecordUI = 32,
    GetMoneyListUI = 33,
    RedPacketUI = 34,
    RedPacketDetailsUI = 35,
}

/// <summary>
/// Interfaces: screens made of one or more windows, shown and hidden together (see FUIManager).
/// </summary>
public enum FUIInterfaceId
{
    Main,
    Chat,
    CityChange,
    Battle,
    Cover,
    Wait,
    WaitControl,
    AutoVideoUI,
}
