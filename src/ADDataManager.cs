/*
 * Decides which ads are on screen and plays reward, interstitial and normal videos through
 * TeldanexAdManagr. SetUIDelgate hooks every popup and interface open or close to a dirty flag,
 * and a per-frame coroutine turns that flag into one UpdateUIAction pass. That pass takes the
 * topmost visible window with an ad rule and shows or hides the banner, native ad and float icon
 * for it. Banner and native calls remember their last state, so repeated calls with the same value
 * do nothing. Ad paths ask VivoLoopAdUtils for an SDK index, move that index on after a hide, an
 * interstitial or a video answer, and then call CheckOpenVivoLoopAd.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;


public static class ADDataManager
{
    //测试
    #region
    public const string TEST_TYPE_NATIVE_AD = "TEST_TYPE_NATIVE_AD";
    public const string TEST_TYPE_BANNER_AD = "TEST_TYPE_BANNER_AD";
    public const string TEST_TYPE_CHAPING_AD = "TEST_TYPE_CHAPING_AD";
    #endregion
    /// <summary>
    /// Plain counters; only the interstitial one has a side effect on write.
    /// </summary>
    static int red_packet_show_inster_count = 1;
    static int red_packet_show_native_count = 1;
    public static int RED_PACKAGE_SHOW_INSTER_COUNT
    {
        get
        {
            return red_packet_show_inster_count;
        }
        set
        {
            // Every assignment, whatever the value, shows an interstitial when the online switch
            // allows it, before the new count is stored.
            if (SingleBase<OnlineParamManager>.Instance().IsOpenWindowShowInsert())
                ShowInterstialAd();
            red_packet_show_inster_count = value;
        }
    }
    public static int RED_PACKAGE_SHOW_NATIVE_COUNT
    {
        get
        {
            return red_packet_show_native_count;
        }
        set
        {
            red_packet_show_native_count = value;
        }
    }
    /// <summary>
    /// Each call replaces the four handlers and starts one more UpdateChangeWindow coroutine.
    /// </summary>
    public static void SetUIDelgate()
    {

        // The handlers only mark the layout dirty, so several opens and closes in one frame lead
        // to a single UpdateUIAction on the next poll.
        SingleBase<FUIPopupManager>.Instance().closePopupHandle = (FUIWindowBase window) =>
        {
            _dirtyWinodw = true;
        };
        SingleBase<FUIPopupManager>.Instance().openPopupHandle = (FUIWindowBase window) =>
        {
            _dirtyWinodw = true;
        };
        SingleBase<FUIManager>.Instance().OpenInterfaceDel = (FUIInterfaceId id) =>
        {
            _dirtyWinodw = true;
        };
        SingleBase<FUIManager>.Instance().CloseInterfaceDel = (FUIInterfaceId id) =>
        {
            _dirtyWinodw = true;
        };
        SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(UpdateChangeWindow());
    }


    public static void CheckOpenVivoLoopAd()
    {
        // Skipped in the test channel; otherwise the loop setting is refreshed from the player's
        // level after each SDK index step.
        if (SingleBase<OnlineParamManager>.Instance().IsTeldanexSdkTestMode())//测试渠道
        {
            return;
        }
        //开关模式
        VivoLoopAdUtils.Instance.SetOpenLoopAd(UserDataManager.User.level);
    }
    private static bool _dirtyWinodw = false;
    private static System.Collections.IEnumerator UpdateChangeWindow()
    {
        while (true)
        {
            if (_dirtyWinodw)
            {
                UpdateUIAction();
                _dirtyWinodw = false;
            }
            // yield return 0 waits one frame, so the flag is checked once per frame.
            yield return 0;
        }
    }
    private static void UpdateUIAction()
    {
        Debug.Log("UpdateUIAction start: " + BXDateUtil.CurrentMs());
        // Visible root children are gathered in child order and then reversed, so the child drawn
        // on top is examined first.
        List<GObject> lst = new List<GObject>();
        var numChildren = GRoot.inst.numChildren;
        for (var i = 0; i < numChildren; ++i)
        {
            var child = GRoot.inst.GetChildAt(i);
            if (child.visible)
            {
                lst.Add(child);
            }
        }
        lst.Reverse();
        for (var lstIndex = 0; lstIndex < lst.Count; ++lstIndex)
        {
            string name = lst[lstIndex].gameObjectName;
            Debug.Log("sortingOrder:" + name + "|" + lst[lstIndex].sortingOrder);
            UIWindowPO wdata = SingleBase<FUIManager>.Instance().GetWindowByName(name);
            if (wdata != null)
            {
                // A window with both types -1 has no ad rule, and the scan moves to the next
                // window down; the first window with a rule decides everything and ends the scan.
                // A type of 0 hides that ad before ShowBannerAndNative runs. Example: a plain top
                // window with banner 0 and native 2 gets the banner hidden and then the native ad
                // shown.
                if (wdata.bannerType != -1 || wdata.nativeType != -1)
                {
                    if (wdata.bannerType == 0) ShowBanner(false);
                    if (wdata.nativeType == 0) ShowNativeAd(false);
                    ShowBannerAndNative(((FUIWindowId)wdata.id), wdata.bannerType, wdata.nativeType);
                    break;
                }
            }
        }
        Debug.Log("UpdateUIAction end--------------" + BXDateUtil.CurrentMs());
    }
    /// <summary>
    /// HomeUI alone shows the float icon. The three red packet windows prefer a native ad delayed
    /// by 0.5 s when the online switch and VivoLoopAdUtils allow it and nativeType is not -1;
    /// otherwise they get a banner delayed by 0.3 s. GongxiHuodeUI does the same but shows the
    /// banner at once. Other windows show each ad whose type is neither 0 nor -1.
    /// </summary>
    static void ShowBannerAndNative(FUIWindowId id, int bannnerType, int nativeType)
    {
        if (id == FUIWindowId.HomeUI)
        {
            ShowFloatIcon(true);
        }
        else
        {
            ShowFloatIcon(false);
        }

        if (id == FUIWindowId.RedPacketUI || id == FUIWindowId.RedPacketDetailsUI || id == FUIWindowId.GuoguanhongbaoUI)
        {
            var allowShowNative = VivoLoopAdUtils.Instance.isBeShowNative();
            if ((SingleBase<OnlineParamManager>.Instance().IsShowNative() && allowShowNative) && nativeType != -1)
            {
                SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(DelayShowNative());
            }
            else
            {
                // Here any bannerType other than -1, including 0, schedules the delayed banner.
                if (bannnerType != -1)
                    SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(DelayShowBanner());
            }
        }
        else if (id == FUIWindowId.GongxiHuodeUI)
        {
            var allowShowNative = VivoLoopAdUtils.Instance.isBeShowNative();
            if ((SingleBase<OnlineParamManager>.Instance().IsShowNative() && allowShowNative) && nativeType != -1)
            {
                SingleMonoBase<CoroutineManger>.GetInstance().StartCoroutine(DelayShowNative());
            }
            else
            {
                if (bannnerType != -1)
                    ShowBanner(true);
            }
        }
        else
        {
            if (bannnerType != 0 && bannnerType != -1)
                ShowBanner(true);
            if (nativeType != 0 && nativeType != -1)
                ShowNativeAd(true);
        }
    }
    /// <summary>
    /// Set when a delayed banner is scheduled and cleared by any ShowBanner(false), which cancels a
    /// show still waiting out its 0.3 s.
    /// </summary>
    static bool isDelayShowBanner = false;
    static System.Collections.IEnumerator DelayShowBanner()
    {
        isDelayShowBanner = true;
        yield return new WaitForSeconds(0.3f);
        if (isDelayShowBanner == true)
            ShowBanner(true);
    }
    /// <summary>
    /// No cancel flag: after 0.5 s the native ad is shown and the banner hidden, whatever window is
    /// then on top.
    /// </summary>
    static System.Collections.IEnumerator DelayShowNative()
    {
        yield return new WaitForSeconds(0.5f);
        ShowNativeAd(true);
        ShowBanner(false);
    }

    static bool _isVideoReady = false;
    public static bool IsVideoReady
    {
        get
        {
            return _isVideoReady;
        }
    }

    /// <summary>
    /// True from a video request until its callback runs.
    /// </summary>
    public static bool IsPlayVideo = false;

    /// <summary>
    /// lastBannerSdkId keeps the SDK index used for the last show, and the hide is sent to that SDK
    /// rather than to the current index.
    /// </summary>
    static bool lastBannerState = false;
    static int lastBannerSdkId = 0;
    public static void ShowBanner(bool isShow)
    {
        if (SingleBase<OnlineParamManager>.Instance().isOpenShieldAllAd())//移除所有广告
        {
            return;
        }


        // Clearing the delay flag comes before the same-state check, so a hide cancels a pending
        // delayed show even when the banner is already hidden.
        if (isShow == false)
        {
            isDelayShowBanner = false;
        }
        if (lastBannerState == isShow)
        {
            return;
        }
        lastBannerState = isShow;


        NotificationCenter.DefaultCenter().PostNotification(TEST_TYPE_BANNER_AD, isShow);

        Debug.Log("ADState Banner:" + (isShow ? "显示" : "隐藏"));
        //循环链接SDK
        var index = VivoLoopAdUtils.Instance.GetAdSdkIndex(VivoLoopAdUtils.AdType.banner);
        if (isShow == true)
        {
            TeldanexAdManagr.GetInstance().SetBannerVisiable(isShow, index);//传入当前
            lastBannerSdkId = index;
        }
        else
        {
            TeldanexAdManagr.GetInstance().SetBannerVisiable(isShow, lastBannerSdkId);//传入之前
        }

        // The banner SDK index moves on only after a hide, so the next show uses the next SDK.
        if (isShow == false)
        {
            VivoLoopAdUtils.Instance.AddAdSdkIndex(VivoLoopAdUtils.AdType.banner);
            CheckOpenVivoLoopAd();
        }
    }


    static bool isFloatIconShow = false;
    public static void ShowFloatIcon(bool isShow)
    {
        // Works only while cross promotion is switched on, and a repeated state is ignored. The
        // icon sits at 50, 350, shifted down by the notch height.
        if (SingleBase<OnlineParamManager>.Instance().IsOpenTeldanexCross())
        {
            if (isFloatIconShow == isShow) return;
            if (isShow == true)
            {
                TeldanexAdManagr.GetInstance().ShowTeldanexCross(50, 350 + Global.GetNotchHeight());
            }
            else
            {
                TeldanexAdManagr.GetInstance().HideTeldanexCross();
            }
            isFloatIconShow = isShow;
            Debug.Log((isShow ? "显示" : "隐藏") + "交叉推广");
        }
    }

    static bool lastNativeState = false;
    public static void ShowNativeAd(bool isShow)
    {
        if (SingleBase<OnlineParamManager>.Instance().isOpenShieldAllAd())//移除所有广告
        {
            return;
        }

        // Repeated states are ignored, so the notification and the SDK call happen only on a
        // change.
        if (lastNativeState == isShow)
        {
            return;
        }
        lastNativeState = isShow;

        NotificationCenter.DefaultCenter().PostNotification(TEST_TYPE_NATIVE_AD, isShow);

        Debug.Log("ADState Native:" + (isShow ? "显示" : "隐藏"));
        var index = VivoLoopAdUtils.Instance.GetAdSdkIndex(VivoLoopAdUtils.AdType.native);
        if (isShow == true)
        {
            NativeParams param = new NativeParams();
            param.offsetY = -150;
            TeldanexAdManagr.GetInstance().ShowNativeAd(param, index);
        }
        else
        {
            // Unlike the banner, no index is remembered: the hide goes to the current native
            // index, and then that index moves on.
            TeldanexAdManagr.GetInstance().HideNativeAd(index);
            VivoLoopAdUtils.Instance.AddAdSdkIndex(VivoLoopAdUtils.AdType.native);
            CheckOpenVivoLoopAd();
        }
    }


    public static void ShowInterstialAd()
    {
        if (SingleBase<OnlineParamManager>.Instance().isOpenShieldAllAd())//移除所有广告
        {
            return;
        }
        Debug.Log("ADState 展示插屏");
        // No state is kept: each call shows an interstitial and moves the insert index on.
        var sdkIndex = VivoLoopAdUtils.Instance.GetAdSdkIndex(VivoLoopAdUtils.AdType.insert);
        TeldanexAdManagr.GetInstance().ShowInterstitialAd("1", sdkIndex);//加入SDK索引
        VivoLoopAdUtils.Instance.AddAdSdkIndex(VivoLoopAdUtils.AdType.insert);
        CheckOpenVivoLoopAd();
        NotificationCenter.DefaultCenter().PostNotification(TEST_TYPE_CHAPING_AD);
    }
    /// <summary>
    /// Sets the play callback only if none is waiting, so a video still playing keeps its statistics
    /// name; AwardVideoCallback clears it once the video answers.
    /// </summary>
    public static void ShowInterstialVideoAd(System.Action<int, string> action, Statistics.Video_Point_Name name)
    {
        Statistics.VideoClick(name);
        IsPlayVideo = true;


        if (TeldanexAdManagr.GetInstance().callVideoPlay == null)
        {
            TeldanexAdManagr.GetInstance().callVideoPlay = () =>
            {
                TeldanexRedPacketManager.Instance.SyncVideoState(3);
                Statistics.VideoPlay(name);
                FUIManager.DisposeIF(FUIInterfaceId.AutoVideoUI);
            };
        }

        // Video state 1 is reported at the request, 3 when playback starts and 2 on success.
        TeldanexRedPacketManager.Instance.SyncVideoState(1);
        var sdkIndex = VivoLoopAdUtils.Instance.GetAdSdkIndex(VivoLoopAdUtils.AdType.awardVideo);
        TeldanexAdManagr.GetInstance().ShowInterstitialVideoAd("", (int type, string desc) =>
        {
            Debug.Log("ShowRewardVideo callback 1:" + type + "|" + desc);
            if (type == 0)
            {
                // Type 0, with more than one SDK and looping on, retries once as a reward video on
                // the next SDK, wrapping to 0: with 3 SDKs, index 2 becomes 0. The retry's answer
                // goes straight to AwardVideoCallback, so there is no second retry.
                if (TeldanexAdManagr.GetInstance().GetAdsdkCount() > 1 && VivoLoopAdUtils.Instance.IsOpenLoopAd())
                {
                    sdkIndex++;
                    if (sdkIndex >= TeldanexAdManagr.GetInstance().GetAdsdkCount())
                    {
                        sdkIndex = 0;
                    }
                    TeldanexAdManagr.GetInstance().ShowRewardVideo("", (int type2, string desc2) =>
                    {
                        AwardVideoCallback(type2, desc2, action, name);
                    }, sdkIndex);
                }
                else
                {
                    AwardVideoCallback(type, desc, action, name);
                }
            }
            else
            {
                AwardVideoCallback(type, desc, action, name);
            }
            // Runs right after the retry is requested, not after the retry answers.
            FUIManager.DisposeIF(FUIInterfaceId.AutoVideoUI);
            Debug.Log("ShowRewardVideo callback 2:" + type + "|" + desc);
        }, sdkIndex);
    }
    public static void ShowNormalVideo(System.Action<int, string> action)
    {
        if (SingleBase<OnlineParamManager>.Instance().isOpenShieldAllAd())//移除所有广告
        {
            // While shielded, the caller gets type 0 with an empty description at once and no
            // video plays.
            action.Invoke(0, "");
            return;
        }

        IsPlayVideo = true;
        var sdkIndex = VivoLoopAdUtils.Instance.GetAdSdkIndex(VivoLoopAdUtils.AdType.normalVideo);//获取下一个SDK
        TeldanexAdManagr.GetInstance().ShowVideoAd("1111", (int type, string desc) =>
        {
            // The normal video index moves on when the callback arrives, before the caller's
            // action runs.
            VivoLoopAdUtils.Instance.AddAdSdkIndex(VivoLoopAdUtils.AdType.normalVideo);
            CheckOpenVivoLoopAd();
            action.Invoke(type, desc);
            IsPlayVideo = false;
        }, sdkIndex);
    }

    /// <summary>
    /// Counts qualifying AutoPlayVideo calls; AwardVideoCallback resets it unless auto play is
    /// forced.
    /// </summary>
    public static int autoShowVideoMark = 0;
    public static int autoVideoShowCount = 0;
    /// <summary>
    /// Shield and level gates return false without counting. Otherwise the call plays once the mark
    /// has reached AutoPlayVideoLoop, and it counts either way. Example with loop 3, not forced:
    /// marks 0, 1 and 2 return false; the fourth call plays, resets the mark to 0 and counts it to
    /// 1, and the video's answer resets it to 0 again. When forced, the mark stays at or above the
    /// loop value, so every later call plays.
    /// </summary>
    public static bool AutoPlayVideo()
    {
        if (SingleBase<OnlineParamManager>.Instance().isOpenShieldAllAd())//移除所有广告
        {
            return false;
        }
        if (UserDataManager.User.level < SingleBase<OnlineParamManager>.Instance().AutoPlayVideoLevel())
        {
            return false;
        }
        if (autoShowVideoMark >= SingleBase<OnlineParamManager>.Instance().AutoPlayVideoLoop())
        {
            if (SingleBase<OnlineParamManager>.Instance().IsForceAutoPlayVideo() == false)
                autoShowVideoMark = 0;
            Debug.LogError("自动播放视频:" + UserDataManager.User.level);
            FUIManager.ShowIF(FUIInterfaceId.AutoVideoUI, null);
            // Results of auto-played videos are ignored.
            System.Action<int, string> action = (int result, string desc) =>
            {

            };
            var type = SingleBase<ADAutoPlayManager>.Instance().GetAutoPlayType();
            // Types 0 and 1 are passed as the forced SDK index; any other type uses the
            // interstitial video path, which closes the auto-video UI first.
            if (type == 0 || type == 1)
            {
                ShowRewardVideo(action, Statistics.Video_Point_Name.auto_poup, true, type);
            }
            else
            {
                FUIManager.DisposeIF(FUIInterfaceId.AutoVideoUI);
                ShowInterstialVideoAd(action, Statistics.Video_Point_Name.autoInterstialVideo);
            }

            autoShowVideoMark++;
            return true;
        }
        else
        {
            autoShowVideoMark++;
            return false;
        }
    }
    public static void ShowRewardVideo(System.Action<int, string> action, Statistics.Video_Point_Name name, bool skipMedal = false, int forceSdkIndex = -1)
    {

        if (SingleBase<OnlineParamManager>.Instance().isOpenShieldAllAd())//移除所有广告
        {
            action.Invoke(0, "");
            return;
        }

        Statistics.VideoClick(name);
        IsPlayVideo = true;


        if (TeldanexAdManagr.GetInstance().callVideoPlay == null)
        {
            TeldanexAdManagr.GetInstance().callVideoPlay = () =>
            {
                TeldanexRedPacketManager.Instance.SyncVideoState(3);
                Statistics.VideoPlay(name);
                FUIManager.DisposeIF(FUIInterfaceId.AutoVideoUI);
            };
        }

        TeldanexRedPacketManager.Instance.SyncVideoState(1);
        var sdkIndex = VivoLoopAdUtils.Instance.GetAdSdkIndex(VivoLoopAdUtils.AdType.awardVideo);
        // -1 keeps the looped index; any other value overrides it.
        if (forceSdkIndex != -1)
        {
            sdkIndex = forceSdkIndex;
        }
        TeldanexAdManagr.GetInstance().ShowRewardVideo("111", (int type, string desc) =>
        {
            // Called on the first answer only, not on a retry's answer.
            SingleBase<ADAutoPlayManager>.Instance().PlayAwardVideo();
            Debug.Log("ShowRewardVideo callback 1:" + type + "|" + desc);
            if (type == 0)
            {
                if (TeldanexAdManagr.GetInstance().GetAdsdkCount() > 1 && VivoLoopAdUtils.Instance.IsOpenLoopAd())
                {
                    sdkIndex++;
                    if (sdkIndex >= TeldanexAdManagr.GetInstance().GetAdsdkCount())
                    {
                        sdkIndex = 0;
                    }
                    TeldanexAdManagr.GetInstance().ShowRewardVideo("", (int type2, string desc2) =>
                    {
                        AwardVideoCallback(type2, desc2, action, name);
                    }, sdkIndex);
                }
                else
                {
                    AwardVideoCallback(type, desc, action, name);
                }
            }
            else
            {
                AwardVideoCallback(type, desc, action, name);
            }
            FUIManager.DisposeIF(FUIInterfaceId.AutoVideoUI);
            Debug.Log("ShowRewardVideo callback 2:" + type + "|" + desc);
        }, sdkIndex);
    }
    private static void AwardVideoCallback(int type, string desc, System.Action<int, string> action, Statistics.Video_Point_Name name)
    {
        // Clearing the play callback lets the next request install one with its own statistics
        // name. The award video index moves on once per video, retry included.
        TeldanexAdManagr.GetInstance().callVideoPlay = null;
        VivoLoopAdUtils.Instance.AddAdSdkIndex(VivoLoopAdUtils.AdType.awardVideo);
        CheckOpenVivoLoopAd();
        IsPlayVideo = false;
        NotificationCenter.DefaultCenter().PostNotification("REFRESH_VIDEO_FINSIH");
        if (type == 1)
        {
            TeldanexRedPacketManager.Instance.SyncVideoState(2);
            Statistics.VideoSuccess(name);
            action.Invoke(type, desc);
            VideoGetMedal();
        }
        else
        {
            // On anything but type 1, the caller gets a fixed message while the SDK's own
            // description goes to statistics.
            action.Invoke(type, "奖励还没准备好哦！");
            Statistics.VideoFail(name, desc);
        }
        if (SingleBase<OnlineParamManager>.Instance().IsForceAutoPlayVideo() == false)
            autoShowVideoMark = 0;
    }





    public static void VideoGetMedal()
    {
    }
}
