/// <summary>
/// Chat groups; the value is the ChatGroupPO row id and the order of the chat list.
/// </summary>
public enum GroupType
{
    Main = 0,
    Family = 1,
    World = 2,
    City = 3,
    Kin = 4,
    Count = 5
}

/// <summary>
/// Mark shown on a group's item (ChatGroupPO.sign).
/// </summary>
public enum GroupSign
{
    None = 0,
    Official = 1,
    Hot = 2
}

/// <summary>
/// Message kinds; values start at 1 in the page order of UI_TalkItem's type controller.
/// </summary>
public enum ChatType
{
    Text = 1,
    Image = 2,
    Emoji = 3,
    Hongbao = 4,
    Link = 5,
    System = 6
}

/// <summary>
/// System cards of the family group (ChatMsgPO.user of their rows); the icon is "Sign" + value.
/// </summary>
public enum ChatSystemType
{
    Sign = 1,
    Award = 2,
    Cash = 3
}

/// <summary>
/// Pages of UI_ChatTips' type controller.
/// </summary>
public enum ChatTipsType
{
    Sign = 0,
    Like = 1,
    Task = 2
}

/// <summary>
/// Marks in ChatMsgPO.user of family rows; 0 is a random family member.
/// </summary>
public enum FamilyUserType
{
    SayHi = 1,
    Fuli = 2
}

/// <summary>
/// Tutorial steps in the order TutorialUtils.TutorialNext walks them.
/// </summary>
public enum TutorialType
{
    Show_Talk_UI,
    Click_Hongbao,
    Get_Hongbao,
    Happy_Save,
    Wait_Link,
    Click_Link,
    Battle_Guide,
    Return_Main,
    Count
}
