/*
 * Runs a step-by-step tutorial whose current step is the integer level in UserDataManager's
 * tutorial data, read as a TutorialType. Most event handlers, called from chat, red packet and
 * battle code, check that the stored step matches before advancing it and saving, so calls at the
 * wrong step do nothing. Enter opens the UI that matches the stored step. Enable and the chat pass
 * level from OnlineParamManager decide whether the tutorial applies at all.
 */
using FairyGUI;
using System;
using System.Collections;


public class TutorialUtils
{
    public static bool Enable = false;

    public static bool IsTutorial()
    {
        return IsPassLevel() && UserDataManager.GetTutorialData().level < 7;
    }

    public static bool IsTutorialIn(TutorialType type)
    {
        return (int)type == UserDataManager.GetTutorialData().level;
    }

    static TutorialType GetTutorialType()
    {
        return (TutorialType)UserDataManager.GetTutorialData().level;
    }

    static void SetTutorialType(TutorialType type)
    {
        UserDataManager.GetTutorialData().level = (int)type;
        UserDataManager.SaveTutorial();
    }

    static float GetTutorialMoney()
    {
        return UserDataManager.GetTutorialData().money;
    }

    static void SetTutorialMoney(float money)
    {
        UserDataManager.GetTutorialData().money = money;
    }

    static void TutorialNext()
    {
        UserDataManager.GetTutorialData().level++;
        UserDataManager.SaveTutorial();
    }

    static void NewPeople_Open()
    {
        ChatMessage chat = ChatGroupHelper.LatestChat(ChatManager.Instance().GetGroup(GroupType.Main));
        // Shows the new-player red packet for the user of the latest main-group chat message.
        SingleBase<RedPackManager>.Instance().ShowRedPacket(RedPackManager.GameRedPacket.newPeople, null, null, chat.user);
    }

    /// <summary>
    /// The latest main-group message must be a ChatMessageHongbao; otherwise the as cast yields
    /// null and setting getted throws.
    /// </summary>
    static void NewPeople_Getted()
    {
        (ChatGroupHelper.LatestChat(ChatManager.Instance().GetGroup(GroupType.Main)).msg as ChatMessageHongbao).getted = true;
        ChatSaveHelper.Main_SetGetted();
    }

    public static void Tutorial_NewPeopleSucceed(float money)
    {
        if (IsTutorialIn(TutorialType.Get_Hongbao))
        {
            AudioManager.PlaySound(SoundId.chat_zxhb_sound);
            NewPeople_Getted();
            // The money is set before TutorialNext because, in this path, only TutorialNext calls
            // SaveTutorial.
            SetTutorialMoney(money);
            TutorialNext();
            Statistics.Tutorial_Newpeople_Succeed();
        }
    }

    public static void Tutorial_NewPeopleFailed()
    {
        if (IsTutorialIn(TutorialType.Get_Hongbao))
        {
            FUIPopupManager.Close(FUIWindowId.GuoguanhongbaoUI);
            NewPeople_Getted();
            // Failure jumps straight to Wait_Link instead of incrementing the step.
            SetTutorialType(TutorialType.Wait_Link);
            Statistics.Tutorial_Newpeople_Failed();
        }
    }
    #region 通关教程
    public static bool IsPassLevel()
    {
        // With a chat pass level of 5, this holds from level 6 up, while OnPassLevel holds only at
        // exactly 6.
        return Enable && UserDataManager.User.level >= (SingleBase<OnlineParamManager>.Instance().GetChatPassLevel())+1;
    }

    public static bool OnPassLevel()
    {
        return Enable && UserDataManager.User.level == SingleBase<OnlineParamManager>.Instance().GetChatPassLevel() + 1;
    }

    public static void ShowPassLevelCount()
    {
        // Gives the levels left to the gate: pass level 5 at user level 4 gives 2, and Replace
        // puts that number in place of every "a" in the tip text.
        int level = SingleBase<OnlineParamManager>.Instance().GetChatPassLevel() + 1 - UserDataManager.User.level;
        UIUtils.ShowAutoTip(ConstantsInfoStatic.TutorialPassLevelTips.Replace("a", level.ToString()));
    }
    #endregion

    public static void Enter()
    {
        var type = GetTutorialType();
        switch (type)
        {
            // Return_Main and Count share the same chat-interface route as the default case.
            case TutorialType.Return_Main:
            case TutorialType.Count:
                FUIManager.ShowIF(FUIInterfaceId.Chat);
                break;
            case TutorialType.Click_Hongbao:
                FUIPopupManager.Show(FUIWindowId.ChatUI, GroupType.Main);
                break;
            case TutorialType.Show_Talk_UI:
                // Before the level gate passes, the main interface opens instead and
                // BOTTOM_UI_CHANNEL is posted with 1.
                if (IsPassLevel())
                {
                    FUIPopupManager.Show(FUIWindowId.ChatUI, GroupType.Main);
                }
                else
                {
                    FUIManager.ShowIF(FUIInterfaceId.Main);
                    NotificationCenter.DefaultCenter().PostNotification("BOTTOM_UI_CHANNEL", 1);
                }
                break;
            case TutorialType.Wait_Link:
            case TutorialType.Click_Link:
                FUIPopupManager.Show(FUIWindowId.ChatUI, GroupType.Main);
                break;
            case TutorialType.Get_Hongbao:
                FUIPopupManager.Show(FUIWindowId.ChatUI, GroupType.Main);
                NewPeople_Open();
                break;
            case TutorialType.Happy_Save:
                FUIPopupManager.Show(FUIWindowId.ChatUI, GroupType.Main);
                // The reward popup receives the red packet type and the money stored when the
                // new-player red packet was taken.
                var arg = new System.Collections.ArrayList() {
                    TeldanexRedPacketManager.RedPacketType.newPeople,
                    GetTutorialMoney()
                };
                FUIPopupManager.Show(FUIWindowId.GongxiHuodeUI, arg);
                break;
            case TutorialType.Battle_Guide:
                // The HongBao and Chat UI packages are added before entering the level.
                UIPackage.AddPackage("UI/HongBao");
                UIPackage.AddPackage("UI/Chat");
                ChatSaveHelper.Main_LevelEnter();
                break;
            default:
                FUIManager.ShowIF(FUIInterfaceId.Chat);
                break;
        }
    }

    public static void Tutorial_SendHongbao()
    {
        if (IsTutorialIn(TutorialType.Show_Talk_UI))
        {
            TutorialNext();
        }
    }

    public static bool Tutorial_ClickHongbao()
    {
        if (IsTutorialIn(TutorialType.Click_Hongbao))
        {
            TutorialNext();
            NewPeople_Open();
            ChatInputHelper.UpdateMessage(GroupType.Main);
            Statistics.Tutorial_Talklist_Hongbao();
            return true;
        }

        return false;
    }

    public static bool Tutorial_HappyGetSucceed()
    {

        if (IsTutorialIn(TutorialType.Happy_Save))
        {
            TutorialNext();
            Statistics.Tutorial_Happy_Save();
            return true;
        }
        return false;
    }

    public static void Tutorial_SendLink()
    {
        if (IsTutorialIn(TutorialType.Wait_Link))
        {
            TutorialNext();
        }
    }

    public static bool Tutorial_LinkClick()
    {
        if (IsTutorialIn(TutorialType.Click_Link))
        {
            TutorialNext();
            // Clicking the link enters the level, as the Battle_Guide branch of Enter also does.
            ChatSaveHelper.Main_LevelEnter();
            Statistics.Tutorial_Link_Battle();
            return true;
        }
        return false;
    }

    public static void Tutorial_BattleWin()
    {

        // Advances from whatever the stored step is, unlike the other handlers.
        TutorialNext();
        Statistics.Tutorial_Battle_Guide();
    }

    public static void Tutorial_ReturnMain()
    {
        if (IsTutorialIn(TutorialType.Return_Main))
        {
            TutorialNext();
            FUIPopupManager.Close(FUIWindowId.ChatUI);
            Statistics.Tutorial_Battle_Finish();
        }
    }
}
