/*
 * Collects static helpers for startup, screen changes, tips and small UI tweens. LoadingRes loads
 * packages and managers, switches to the Battle scene and starts CheckOlFinish, which waits for
 * checkOlparam. That flag is set by the online-parameter callback started from SetConfig; once it
 * is set, the cover is disposed, login starts and either the main screen or the tutorial opens.
 * The transition methods pair a GameState change with showing, hiding or disposing interfaces and
 * popups, and several check the current state first so they only act from the expected one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BXFramework;
using FairyGUI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIUtils
{
    public static bool IS_FIRST_PLAY_GAME =  false;

    /// <summary>
    /// Set once the online-parameter request answers, whatever its result. CheckOlFinish waits on
    /// it, so startup does not finish if SetConfig never ran.
    /// </summary>
    private static bool checkOlparam;

    public static void FailVibrate()
    {
        if (UserDataManager.User.vibrate==1)
        {
            BXSDK.Vibrate(50);
        }
    }

    public static void NotifProgress(float value, string text)
    {
        // Receivers get the progress value first and the text second; with a null text the list
        // holds only the value.
        ArrayList arr = new ArrayList();
        arr.Add(value);
        if (text != null)
        {
            arr.Add(text);
        }

        NotificationCenter.DefaultCenter().PostNotification("update_loading", arr);
    }

    /// <summary>
    /// Shows the wait-login popup and waits one second. It then polls every 0.2 seconds until the
    /// user manager exists and starts exactly one login.
    /// </summary>
    static IEnumerator LoginSdk()
    {
        FUIPopupManager.Show(FUIWindowId.WaitLoginUI);
        yield return new WaitForSeconds(1);
        Debug.Log("用户登录!");
        while (true)
        {
            if (BXSDKUserManager.Instance != null)
            {
                Statistics.LoginSdk();
                BXSDK.Login(delegate(int type, string desc, BXUserInfo userInf)
                {
                    // Type 1 is a successful login; any other result shows a tip and records a
                    // cancelled login.
                    if (type == 1)
                    {
                        UIUtils.ShowAutoTip("欢迎归来！");
                        Statistics.LoginSuccess();
                    }
                    else
                    {
                        UIUtils.ShowAutoTip("您还没有登录哦，先体验一下吧！");
                        Statistics.LoginCannel();
                    }
                }, "1.0.0");

                yield break;
            }
            else
            {
                yield return new WaitForSeconds(0.2f);
            }
        }
    }

    public static void SetConfig()
    {
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(CheckTeldanexManager());
    }

    /// <summary>
    /// Polls every frame until TeldanexManager.Instance exists, then requests online parameters
    /// exactly once.
    /// </summary>
    static IEnumerator CheckTeldanexManager()
    {
        while (true)
        {
            if (TeldanexManager.Instance != null)
            {
                // The flag is set for every result, so startup continues even when the request
                // fails. Only type 1 posts REFRESH_OL_PARAM and runs the ad setup.
                BXSDK.RequestOLParameter(delegate(int type, string desc)
                {
                    if (type == 1)
                    {
                        NotificationCenter.DefaultCenter().PostNotification("REFRESH_OL_PARAM");
                        //检查视频广告的代码
                        ADDataManager.CheckOpenVivoLoopAd();
                        SingleBase<ADAutoPlayManager>.Instance().SetAutoConsumeList();
                    }

                    Debug.Log("RequestOLParameter:" + type + "|" + desc);
                    checkOlparam = true;
                });
                break;
            }

            yield return 0;
        }
    }

    /// <summary>
    /// Yields a frame after each package, so each progress notification (10, 15, 20) goes out
    /// between loads.
    /// </summary>
    public static IEnumerator LoadingRes()
    {
        BXDebugUtil.StartCacheTime(EDebugTag.LOADING);
        UIPackage.AddPackage("UI/ZhuJieMian");
        BXDebugUtil.EndCacheTime("载入资源", EDebugTag.LOADING);
        NotifProgress(10, "载入资源");
        yield return 0;
        UIPackage.AddPackage("UI/HongBao"); 
        BXDebugUtil.EndCacheTime("载入资源", EDebugTag.LOADING);
        NotifProgress(15, "载入资源");       
        yield return 0;
        UIPackage.AddPackage("UI/Game");
        BXDebugUtil.EndCacheTime("载入资源", EDebugTag.LOADING);
        NotifProgress(20, "载入资源");
        yield return 0;

        SingleBase<AssetBundlesManager>.Instance().Init();
        SingleBase<AssetBundlesManager>.Instance().LoadData();
        SingleBase<EveryDayManager>.Instance().Init();
        SingleBase<ChatManager>.Instance().Init();
        SingleBase<OnlineRewardManager>.Instance().Init();
        SingleBase<LevelDataManager>.Instance().Init();
        SingleBase<ExamManager>.Instance().Init();
        SingleBase<HeroManager>.Instance().Init();
        SingleBase<HouseManager>.Instance().Init();
        SingleBase<TeacherManager>.Instance().Init();
        SingleBase<IdiomLevelManager>.Instance().Init();
        SingleBase<ChatCityManager>.Instance().Init();

        bool isLoad = false;

        // The empty job makes a round trip through a worker and back to the main thread; the loop
        // below waits for it before the scene change.
        Loom.RunAsync(delegate
        {
            Loom.QueueOnMainThread(delegate
            {
                isLoad = true;
            });
        });

        while (!isLoad)
        {
            yield return 0;
        }
        
        NotifProgress(90, "准备数据");
        // Progress reaches 90 before the Battle scene loads and 100 one frame later; the cover
        // package is removed after another frame.
        SceneManager.LoadScene("Battle");
        yield return 0;
        NotifProgress(100, null);
        yield return 0;
        UIPackage.RemovePackage("UI/FengMian");
        
        SingleMonoBase<OfflineAwardManager>.GetInstance();
        Statistics.LoadMainResFinish();
        Statistics.OpenGameLevel();
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(CheckOlFinish());
    }


    static IEnumerator CheckOlFinish()
    {
        while (true)
        {
            if (checkOlparam)
            {
                FUIManager.DisposeIF(FUIInterfaceId.Cover);
                SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(LoginSdk());
                // In either test mode the main interface opens directly; otherwise the tutorial is
                // enabled and entered.
                if (SingleBase<OnlineParamManager>.Instance().IsHuaweiTestMode() ||
                    SingleBase<OnlineParamManager>.Instance().IsTeldanexSdkTestMode())
                {
                    FUIManager.ShowIF(FUIInterfaceId.Main);
                }
                else
                {
                    TutorialUtils.Enable = true;
                    TutorialUtils.Enter();
                }

                break;
            }

            yield return 0;
        }
    }

    //自动关闭提示
    public static void ShowAutoTip(string tip)
    {
        if (tip.Equals(""))
        {
            return;
        }

        SingleBase<FUIPopupManager>.Instance().CustomCreateWindow(FUIWindowId.AutoCloseTipUI, tip);
    }

    //独立单按钮Tip
    public static void ShowDialogSole(string text, Action action = null)
    {
        // The popup receives the text and the action in this order. A null action is still added,
        // so the list always has two entries.
        ArrayList arrayList = new ArrayList();
        arrayList.Add(text);
        arrayList.Add(action);

        FUIPopupManager.Show(FUIWindowId.SoleDialogPopupUI, arrayList);
    }
    
    //打开等待界面
    public static void ShowWait()
    {
        FUIManager.ShowIF(FUIInterfaceId.Wait);
    }

    //关闭等待界面
    public static void HideWait()
    {
        FUIManager.HideIF(FUIInterfaceId.Wait);
    }

    //打开控制等待界面
    public static void ShowWaitControl()
    {
        FUIManager.ShowIF(FUIInterfaceId.WaitControl);
    }

    //关闭控制等待界面
    public static void HideWaitControl()
    {
        FUIManager.HideIF(FUIInterfaceId.WaitControl);
    }

    //打开视频广告
    public static void OpenRewardVideo(Statistics.Video_Point_Name point, Action success = null,
        Action lose = null)
    {
        // Type 1 runs success and records the watch, and type 2 counts as a cancel. Any other type
        // is treated as a failure with a different tip. lose runs in both non-success cases.
        ADDataManager.ShowRewardVideo(delegate(int type, string desc)
        {
            if (type == 1)
            {
                if (success != null)
                {
                    success();
                }

                ChatSaveHelper.Access_WatchSucceed();
            }
            else if (type == 2)
            {
                if (lose != null)
                {
                    lose();
                }

                UIUtils.ShowAutoTip("已取消视频，无法获得奖励哦！");
            }
            else
            {
                if (lose != null)
                {
                    lose();
                }

                UIUtils.ShowAutoTip("视频刷新太快，请稍后再试！");
            }
        }, point);
    }
    
    /// <summary>
    /// 打开红包
    /// </summary>
    /// <param name="type">红包类型</param>
    /// <param name="openSuccess">成功</param>
    /// <param name="cancel">取消</param>
    public static void OpenRedpacket(RedPackManager.GameRedPacket type,Action openSuccess=null,Action cancel=null,int user = -1)
    {
        // Wraps openSuccess so a successful opening also records the watch. cancel and user are
        // passed through unchanged, with -1 as the default user.
        SingleBase<RedPackManager>.Instance().ShowRedPacket(type,delegate()
        {
            if (openSuccess!=null)
            {
                openSuccess();
            }

            ChatSaveHelper.Access_WatchSucceed();
           
        },cancel,user);
    }

    public static void BattleToMain()
    {
        // The state is checked before it is set to Main. From a chat battle the player returns to
        // the chat interface and main chat group; otherwise they go to the main interface.
        if (Global.IsGameState(GameState.Chat))
        {
            Global.SetGameStage(GameState.Main) ;
            FUIManager.DisposeIF(FUIInterfaceId.Battle);
            FUIManager.ShowIF(FUIInterfaceId.Chat);
            FUIPopupManager.Show(FUIWindowId.ChatUI,GroupType.Main);
        }
        else
        {
            Global.SetGameStage(GameState.Main) ;
            FUIManager.DisposeIF(FUIInterfaceId.Battle);
            FUIManager.ShowIF(FUIInterfaceId.Main);
        }
    }

    /// <summary>
    /// Main is hidden rather than disposed here, while Battle is disposed on the way back.
    /// </summary>
    public static void MainToBattle()
    {
        Global.SetGameStage(GameState.Battle) ;
        FUIManager.HideIF(FUIInterfaceId.Main);
        FUIManager.ShowIF(FUIInterfaceId.Battle);
    }

    public static void BattleToOver(List<string> idiom)
    {
        // Only acts from the Battle state; setting Main first means a second call does not open
        // another result popup.
        if (Global.IsGameState(GameState.Battle))
        {
            Global.SetGameStage(GameState.Main);
            FUIPopupManager.Show(FUIWindowId.jiesuan, idiom);
        }
    }
    //结算到战斗
    public static void OverToBattle()
    {
        // After the tutorial's pass-level step, the result screen leads to the main interface
        // instead.
        if (TutorialUtils.OnPassLevel())
        {
            OverToMain();
            return;
        }
        
        Action defAction = delegate
        {
            Global.SetGameStage(GameState.Battle);
            FUIPopupManager.Close(FUIWindowId.jiesuan);
            FUIManager.ShowIF(FUIInterfaceId.Battle);
        };


        // The level red packet opens only when no video auto-play runs, the SDK test mode is off
        // and the level is configured for it. The battle is shown right after in every case, and
        // the packet gets an empty callback.
        if (!ADDataManager.AutoPlayVideo() && !SingleBase<OnlineParamManager>.Instance().IsTeldanexSdkTestMode()&& SingleBase<OnlineParamManager>.Instance().IsPopupLevelRedPacket(UserDataManager.User.level))
        {
            SingleBase<RedPackManager>.Instance().ShowRedPacket(RedPackManager.GameRedPacket.level,delegate {
                
            });
        }
        defAction();
    }
    //结算到主界面
    public static void OverToMain()
    {
        Global.SetGameStage(GameState.Main);
        FUIManager.DisposeIF(FUIInterfaceId.Battle);
        FUIPopupManager.Close(FUIWindowId.jiesuan);
        FUIManager.ShowIF(FUIInterfaceId.Main);

        // The dialog's action posts BOTTOM_UI_CHANNEL with 0, then swaps the main interface for
        // chat and opens the main chat group.
        if (TutorialUtils.OnPassLevel())
        {
            UIUtils.ShowDialogSole("您已经开启了主线任务，去体验一下吧！", delegate
            {
                NotificationCenter.DefaultCenter().PostNotification("BOTTOM_UI_CHANNEL", 0);
                FUIManager.HideIF(FUIInterfaceId.Main);
                FUIManager.ShowIF(FUIInterfaceId.Chat);
                FUIPopupManager.Show(FUIWindowId.ChatUI, GroupType.Main);
            });
        }
        
    }

    public static void MainToExam()
    {
        // The exam reuses the Battle interface and is told apart only by the Exam state.
        Global.SetGameStage(GameState.Exam);
        FUIManager.HideIF(FUIInterfaceId.Main);
        FUIManager.ShowIF(FUIInterfaceId.Battle);
    }

    public static void ExamToOver(List<string> idiom = null)
    {
        if (Global.IsGameState(GameState.Exam))
        {
            Global.SetGameStage(GameState.Main);
            // A null idiom list means failure and opens the fail popup.
            if (idiom != null)
            {
                FUIPopupManager.Show(FUIWindowId.Tanc_Win, idiom);
            }
            else
            {
                FUIPopupManager.Show(FUIWindowId.Tanc_Fail, idiom);
            }
        }
    }
    //考试结算到主界面
    public static void ExamOverToMain(bool isWin)
    {
        Global.SetGameStage(GameState.Main);
        FUIManager.DisposeIF(FUIInterfaceId.Battle);
        
        // isWin picks which result popup to close, so it must match the outcome ExamToOver showed.
        if (isWin)
        {
            FUIPopupManager.Close(FUIWindowId.Tanc_Win);
        }
        else
        {
            FUIPopupManager.Close(FUIWindowId.Tanc_Fail);
        }
        
        FUIManager.ShowIF(FUIInterfaceId.Main);
    }
    //考试结算到战斗
    public static void ExamFailToExam()
    {
        Global.SetGameStage(GameState.Exam);
        FUIPopupManager.Close(FUIWindowId.Tanc_Fail);
        FUIManager.ShowIF(FUIInterfaceId.Battle);
    }
    
    public static void MainToChatBattle(int id)
    {
        // Leaves the current group and closes the chat popup before the Chat state is set and the
        // battle opens with the given id.
        SingleBase<ChatManager>.Instance().ExitGroup();
        FUIPopupManager.Close(FUIWindowId.ChatUI);
        Global.SetGameStage(GameState.Chat) ;
        FUIManager.HideIF(FUIInterfaceId.Chat);
        FUIManager.ShowIF(FUIInterfaceId.Battle,id);
    }
    
    public static void ChatBattleToOver(List<string> idiom)
    {
        // Only acts from the Chat state; the level success is recorded before the state returns to
        // Main.
        if (Global.IsGameState(GameState.Chat))
        {
            ChatSaveHelper.Main_LevelSucceed();
            Global.SetGameStage(GameState.Main);
            FUIPopupManager.Show(FUIWindowId.Tanc_Over, idiom);
        }
    }
    
    //结算界面退回主界面，切换主界面
    public static void ChatBattleOverToMain()
    {
        Global.SetGameStage(GameState.Main);
        FUIManager.DisposeIF(FUIInterfaceId.Battle);
        FUIPopupManager.Close(FUIWindowId.Tanc_Over);

        // In the test mode the main interface opens; otherwise the chat interface and main chat
        // group open. The return-to-main tutorial step runs in both cases.
        if (SingleBase<OnlineParamManager>.Instance().IsHuaweiTestMode())
        {
            FUIManager.ShowIF(FUIInterfaceId.Main);
        }
        else
        {
            FUIManager.ShowIF(FUIInterfaceId.Chat);
            FUIPopupManager.Show(FUIWindowId.ChatUI,GroupType.Main);
        }
        //开启主线教学
        TutorialUtils.Tutorial_ReturnMain();
    }
    
    /// <summary>
    /// Counts the text up or down from its current integer value to gold; empty or non-integer text
    /// is replaced at once. For example, text "100" and gold 150 with time 0.5 shows values from
    /// 100 to 150, truncated to integers, over half a second after the delay.
    /// </summary>
    public static void SetUpdateGoldAni(GTextField gtext, int gold, float time, float delay = 0f)
    {
        string nowGold = gtext.text;
        int start = 0;
                
        if (!nowGold.Equals(""))
        {
            try
            {
                start = int.Parse(nowGold);
            }
            catch (Exception)
            {
                gtext.text = gold.ToString();
                return;
            }

            GTween.To(start, gold, time)
                .SetDelay(delay)
                .OnUpdate(delegate(GTweener tween)
                {
                    gtext.text = ((int) tween.value.d).ToString();
                });
        }
        else
        {
            gtext.text = gold.ToString();
        }
    }
    
    /// <summary>
    /// Hides the component and blocks touches. After delayTime it fades in over 0.1 seconds, and
    /// touches come back when the fade starts.
    /// </summary>
    public static void SetButtonDelayTime(GComponent com, float delayTime)
    {
        com.alpha = 0;
        com.touchable = false;

        com.TweenFade(1, 0.1f)
            .SetDelay(delayTime)
            .OnStart(delegate { com.touchable = true; });
    }
    
    
    
}
