/*
 * Drives the game through GameRun scripts of clicks, waits, pause/resume and dumps to check ad
 * behaviour. It also calls OnlineParamManager, RedPackManager and ADAutoPlayManager directly to
 * check parameter defaults and level rules. Settings go in as JSON text under "online", "param"
 * and "stub" keys. Outputs are split on the "TestAdUI\n" line, so index 1 is the first dump's text
 * and index 0 what came before it. The "[ad]" lines are read back from GameRun.Log.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests
{
    // level > 0: a save at that level, tutorial done (starts on ChatMain).
    static string Data(string settings, int level = 0)
    {
        return GameRun.Saved(level, settings: settings);
    }

    static OnlineParamManager Online(string settings)
    {
        // Resets the engine on data built from these settings before the instance is taken, so one
        // test can compare two settings sets through this helper.
        Engine.Reset(Data(settings));
        return SingleBase<OnlineParamManager>.Instance();
    }

    /// <summary>
    /// Family opens chat group 1 from the chat list. Treble taps the button on row 2 of that talk,
    /// which the video tests use to ask for a reward video.
    /// </summary>
    const string Family = "click ChatMain/group/1", Treble = "click ChatUI/TalkField/list/2/System/btn_treble";

    [Fact]
    public void HomeShowsTheBannerAndTheCrossIcon()
    {
        // A new save with no settings is expected to show the banner text within 3 seconds and log
        // the banner on provider 0 together with the cross icon.
        Assert.Contains("TestAdUI/bannerAd: 横幅广告\n", GameRun.Play(GameRun.NewData(), "wait 3", "dump"));
        Assert.Contains("[ad] banner shown (provider 0)", GameRun.Log);
        Assert.Contains("[ad] cross icon shown", GameRun.Log);
    }

    [Fact]
    public void ARedPacketWindowSwitchesToTheNative()
    {
        // With the count set to 1, the first dump (the talk) must hold the banner. The second dump
        // (red packet window open) must hold the native ad and no banner.
        string data = Data("{\"online\":{\"WINDOW_SHOW_NAVICE_AD_COUNT\":\"1\"}}", 7);
        string[] dumps = GameRun.Play(data, "wait 3", "dump", Family, "wait 1",
            "click ChatUI/TalkField/list/1/Hongbao/click", "wait 1", "dump").Split("TestAdUI\n");
        Assert.Contains("TestAdUI/bannerAd", dumps[1]);
        Assert.Contains("GuoguanhongbaoUI/com/name: 李族长的红包", dumps[2]);
        Assert.Contains("TestAdUI/nativeAd", dumps[2]);
        Assert.DoesNotContain("TestAdUI/bannerAd", dumps[2]);
    }

    [Fact]
    public void ARedPacketClosedAtOnceLeavesTheTalkWithoutABanner()
    {
        string output = GameRun.Play(GameRun.Saved(7), "wait 3", Family, "wait 1",
            "click ChatUI/TalkField/list/1/Hongbao/click", "click GuoguanhongbaoUI/com/btn_close", "wait 1", "dump");
        Assert.Contains("\nChatUI\n", output);
        Assert.DoesNotContain("TestAdUI/bannerAd", output);
    }

    [Fact]
    public void BackAfterThirtySecondsShowsAnInterstitialItsCloseHides()
    {
        // A 31-second pause shows the ad in dump 1, its close removes it for dump 2, and a
        // 5-second pause shows none in dump 3. Split then Skip(1) counts the log's "[ad]
        // interstitial" lines, so exactly one is allowed.
        string[] dumps = GameRun.Play(GameRun.NewData(), "wait 3", "pause", "wait 31", "resume", "wait 1", "dump",
            "click TestAdUI/btn_closeChaping", "dump", "pause", "wait 5", "resume", "wait 1", "dump").Split("TestAdUI\n");
        Assert.Contains("TestAdUI/chaping: 插屏广告", dumps[1]);
        Assert.DoesNotContain("chaping:", dumps[2] + dumps[3]);
        Assert.Single(GameRun.Log.Split("[ad] interstitial").Skip(1));
    }

    [Fact]
    public void CancelledVideoToastsAndLeavingWhileItPlaysShowsNoInterstitial()
    {
        // A 33-second video outlasts the 31-second pause, so the pause falls while it plays.
        // Result "2" must end in the cancel toast and no interstitial.
        string data = Data("{\"stub\":{\"video_result\":\"2\",\"video_seconds\":\"33\"}}", 7);
        string output = GameRun.Play(data, "wait 3", Family, "wait 1", Treble, "pause", "wait 31", "resume", "wait 3", "dump");
        Assert.Contains("AutoCloseTipUI/text: 已取消视频，无法获得奖励哦！", output);
        Assert.DoesNotContain("[ad] interstitial", GameRun.Log);
    }

    [Fact]
    public void ShieldingAllAdsShowsNoneAndAVideoFailsAtOnce()
    {
        // With every ad shielded, there must be no "Ad: " line in the dump and no shown or video
        // line in the log. The video request gives the too-fast toast instead.
        string data = Data("{\"online\":{\"OPEN_SHIELD_ALLAD\":\"1\"}}", 7);
        string output = GameRun.Play(data, "wait 3", "pause", "wait 31", "resume", Family, Treble, "wait 1", "dump");
        Assert.Contains("AutoCloseTipUI/text: 视频刷新太快，请稍后再试！", output);
        Assert.DoesNotContain("Ad: ", output);
        Assert.DoesNotContain(" shown (provider", GameRun.Log);
        Assert.DoesNotContain("video", GameRun.Log);
    }

    [Fact]
    public void ProvidersRotateAfterUseAndAFailedVideoRetriesOnTheNext()
    {
        // With video_result "none", leaving and reopening the group moves the banner to provider
        // 1. The video is asked as 111 on provider 0 and then retried on provider 1 with an empty
        // id (hence the two spaces). It never plays and ends in the too-fast toast.
        string data = Data("{\"stub\":{\"video_result\":\"none\"}}", 7);
        string output = GameRun.Play(data, "wait 3", Family, "wait 1", "click ChatUI/Title/btn_back", "wait 1",
            Family, "wait 1", Treble, "wait 2", "dump");
        Assert.Contains("[ad] banner shown (provider 1)", GameRun.Log);
        Assert.Contains("video 111 asked (provider 0)", GameRun.Log);
        Assert.Contains("video  asked (provider 1)", GameRun.Log);
        Assert.DoesNotContain("video_play", GameRun.Log);
        Assert.Contains("AutoCloseTipUI/text: 视频刷新太快，请稍后再试！", output);
    }

    [Fact]
    public void AutoVideoPlaysAfterALevelResultOnTheListedProvider()
    {
        // Level threshold 2, loop 0 and consume list 1: finishing level 1 and tapping next reaches
        // level 2. The overlay is in dump 1 and gone from dump 2 a second later, and the log shows
        // video 111 played on provider 1.
        string data = Data("{\"online\":{\"OPEN_AUTO_PLAY_VIDEO_LEVEL\":\"2\",\"AUTO_PLAY_VIDOE_LOOP\":\"0\",\"AUTO_CONSUME_LIST\":\"1\"}}");
        // These taps fill level 1's three words right in any order.
        var taps = new[] { 0, 1, 0, 2, 2, 0, 1, 1, 0 }.Select(i => "click Battle/answerList/" + i);
        string output = GameRun.Play(data, new[] { "wait 3", "click HomeUI/btn_dati", "wait 1" }.Concat(taps)
            .Concat(new[] { "wait 2", "click jiesuan/Btn_next", "dump", "wait 1", "dump" }).ToArray());
        Assert.Contains("Battle/level: 第2关", output);
        // the overlay stays until the video plays
        Assert.Contains("AutoVideoUI/text: 即将播放视频…", output.Split("TestAdUI\n")[1]);
        Assert.DoesNotContain("AutoVideoUI", output.Split("TestAdUI\n")[2]);
        Assert.Contains("[ad] reward video 111 playing (provider 1)", GameRun.Log);
    }

    [Fact]
    public void OnlineParameterDefaultsAndTestModes()
    {
        // Expected defaults for empty settings, in call order: 8 for GetAutoPlayAwardADMax through
        // 3 for GetExamAwardCount, then the floats 1, 2 and 50.
        OnlineParamManager ol = Online("{}");
        Assert.Equal(new[] { 8, 20, 6, 10, 5, 3, 3 }, new[] { ol.GetAutoPlayAwardADMax(), ol.GetSendMsgAccess(),
            ol.GetChatPassLevel(), ol.AutoPlayVideoLevel(), ol.GetWindowShowInsertADCount(), ol.GetShowNativeLoopCount(), ol.GetExamAwardCount() });
        Assert.Equal(new[] { 1f, 2f, 50f }, new[] { ol.Btn_RedCloseDelayTime(), ol.Btn_VideoCloseDelayTime(), ol.GameTipVideoExtraAward() });
        Assert.True(ol.IsOpenRedPacket() && ol.IsOpenATMRed() && ol.IsADGuideSwitch() && ol.IsOpenTeldanexCross());
        Assert.False(ol.isOpenShieldAllAd() || ol.IsForceAutoPlayVideo() || ol.IsOpenDoubleGoldAndRed()
            || ol.isShieldChatGroup() || ol.IsTeldanexSdkTestMode() || ol.IsShowNative());
        // Unset, the test mode is on; on huawei it shields all ads.
        ol = Online("{\"param\":{\"TELDANEX_CHANNEL\":\"huawei\"},\"online\":{\"teldanexSdkTestMode\":\"-1\"}}");
        // That channel with the value -1 is expected to raise AutoPlayVideoLevel to 10000 and turn
        // the cross and guide switches off.
        Assert.Equal(10000, ol.AutoPlayVideoLevel());
        Assert.False(ol.IsOpenTeldanexCross() || ol.IsADGuideSwitch());
        Assert.True(ol.isShieldChatGroup() && ol.isOpenShieldAllAd());
    }

    [Fact]
    public void LevelRedPacketFromLevelThreeEveryFourthVideoFromSeven()
    {
        // Of levels 1–12 with default settings, only 3, 7 and 11 pop the level red packet, a step
        // of four from 3.
        Assert.Equal(new[] { 3, 7, 11 }, Enumerable.Range(1, 12).Where(Online("{}").IsPopupLevelRedPacket));
        // Each of the three settings (online switch off, param off, one channel name) must stop
        // the packet even at level 3.
        foreach (string off in new[] { "online\":{\"OPEN_REDPACKET\":\"0", "param\":{\"REDPACKET\":\"false", "param\":{\"TELDANEX_CHANNEL\":\"Quatator" })
            Assert.False(Online("{\"" + off + "\"}}").IsPopupLevelRedPacket(3));
        // Every level here is above 0, so the filter rests on IsForeLevelRedPacketVideo alone
        // after the level is set. Of 6, 7, 8 and 15, only 7 and 15 pass.
        Assert.Equal(new[] { 7, 15 }, new[] { 6, 7, 8, 15 }.Where(l => (UserDataManager.User.level = l) > 0 && RedPackManager.IsForeLevelRedPacketVideo()));
        // Sets the static user's level back to 1 so 15 does not carry into other tests.
        UserDataManager.User.level = 1;
    }

    [Fact]
    public void AutoVideoLoopFollowsTheLevelTiersAndTheConsumeList()
    {
        // The list "1, 2,x" holds a space and a non-number. The expected cycle 1, 2, 1 below keeps
        // just 1 and 2.
        OnlineParamManager ol = Online("{\"online\":{\"AUTO_CONSUME_LIST\":\"1, 2,x\",\"AUTO_AWARD_PLAY_MAX\":\"1\"}}");
        // Expected tiers: level 6 gives 2, 7 gives 3, 20 gives 4 and 40 gives 3.
        Assert.Equal(new[] { 2, 3, 4, 3 }, new[] { 6, 7, 20, 40 }.Select(ol.AutoPlayerVideoLevel));
        // An old EveryDay_FirstDay date must change level 20's result from 4 to 3.
        PlayerPrefs.SetString("EveryDay_FirstDay", "2000-01-01");
        Assert.Equal(3, ol.AutoPlayerVideoLevel(20));
        var auto = new ADAutoPlayManager();
        auto.SetAutoConsumeList();
        Assert.Equal(new[] { 1, 2, 1 }, Enumerable.Range(0, 3).Select(i => auto.GetAutoPlayType()));
        // With AUTO_AWARD_PLAY_MAX 1, one award video is played before the type is read again.
        auto.PlayAwardVideo();
        Assert.Equal(2, auto.GetAutoPlayType());
    }
}
