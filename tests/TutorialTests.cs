/*
 * Drives the tutorial through GameRun and GamePlayer against throwaway data directories and checks
 * the resulting UI dumps and saved prefs. The long fact plays level six and the red packet in one
 * session, then reopens the same directory so that the second session resumes from what the first
 * saved. The theories either load saves at given tutorial steps or set the static state of
 * TutorialUtils and UserDataManager directly, then compare what is shown or reported.
 */
using System.IO;
using Xunit;

public class TutorialTests
{
    /// <summary>
    /// Fixes the first argument of GameRun.Saved at 7, so each theory row varies only the tutorial
    /// step.
    /// </summary>
    static string Save(int step)
    {
        return GameRun.Saved(7, step);
    }

    [Fact]
    public void LevelSixLeadsThroughRedPacketLinkAndLevelBackToTheChat()
    {
        string data = GameRun.NewData(), o;
        // The constructor's steps run first, so each session starts three virtual seconds in; both
        // sessions use the same data directory, which carries progress from one to the next.
        using (var s = new GamePlayer(data, new[] { "wait 3" }))
        {
            o = s.Do("dump");
            Assert.Contains("HomeUI/btn_dati: 答题", o);
            Assert.DoesNotContain("BottomUI", o);
            // The doubled backslash keeps a literal backslash followed by n in the command text,
            // not a newline character.
            s.Do("click HomeUI/com_level", "input GMUI/input goto=6\\n", "wait 1");
            s.Pick("以", "五", "车", "良", "苦");
            Assert.Contains("jiesuan/Btn_next", s.Do("wait 2", "dump"));
            Assert.Contains("SoleDialogPopupUI/test: 您已经开启了主线任务，去体验一下吧！", s.Do("click jiesuan/Btn_next", "wait 1", "dump"));
            o = s.Do("click SoleDialogPopupUI/btn_enter", "wait 10", "dump");
            Assert.Contains("BottomUI/btn01: 消息", o);
            Assert.Contains("ChatUI/TalkField/list/3/Hongbao/text2: 新人红包", o);
            Assert.Contains("ChatUI/TalkField/list/3/Hongbao/guide", o);
            Assert.Contains("GuoguanhongbaoUI/com/name: 王老师的红包", s.Do("click ChatUI/TalkField/list/3/Hongbao/click", "wait 1", "dump"));
            Assert.Contains("GongxiHuodeUI/title: 恭喜获得", s.Do("click GuoguanhongbaoUI/com/btn_open", "wait 2", "dump"));
            o = s.Do("click GongxiHuodeUI/btn_confirm", "wait 1", "dump");
            Assert.DoesNotContain("GongxiHuodeUI", o);
            Assert.Contains("ChatUI/TalkField/list/4/Text/text: 谢谢王老师！", o);
        }
        // Quit after the red packet: the next start opens the main group, where the help link arrives.
        using (var s = new GamePlayer(data, new[] { "wait 3" }))
        {
            o = s.Do("dump");
            Assert.Contains("ChatUI/TalkField/list/3/Hongbao/text2: 已领取", o);
            // No Link item exists yet on resume; it appears only after entering group 0 and
            // waiting.
            Assert.DoesNotContain("Link", o);
            Assert.Contains("ChatMain/group/0/title: 成语学堂", s.Do("click ChatUI/Title/btn_back", "wait 1", "dump"));
            // Fifteen virtual seconds in group 0 give the help link time to arrive as item 6 with
            // its guide marker.
            Assert.Contains("ChatUI/TalkField/list/6/Link/guide", s.Do("click ChatMain/group/0", "wait 15", "dump"));
            Assert.Contains("Battle/level: 求助关卡", s.Do("click ChatUI/TalkField/list/6/Link/click", "wait 1", "dump"));
            s.Pick("到", "成", "就", "言");
            Assert.Contains("Tanc_Over/guide/tip: 点击返回", s.Do("wait 2", "dump"));
            o = s.Do("click Tanc_Over/Btn_home", "wait 1", "dump");
            Assert.Contains("ChatMain/group/0/title: 成语学堂", o);
            Assert.DoesNotContain("ChatUI", o);
        }
        // prefs.json holds the level inside an escaped JSON string, so the search text is
        // backslash, quote, level, backslash, quote, colon, 8.
        Assert.Contains("\\\"level\\\":8", File.ReadAllText(Path.Combine(data, "prefs.json")));
    }

    [Theory]
    [InlineData(0, "ChatUI/Title/title: 成语学堂")]        // Show_Talk_UI past the pass level: the main group
    [InlineData(2, "GuoguanhongbaoUI/com/btn_open: 开")]   // Get_Hongbao: the red packet again
    [InlineData(3, "GongxiHuodeUI/money: 0.5元")]          // Happy_Save: the saved amount again
    [InlineData(7, "ChatMain/group/0")]                    // Return_Main: the chat list
    public void EnterResumesTheSavedStep(int step, string shown)
    {
        string o = GameRun.Play(Save(step), "wait 3", "dump");
        Assert.Contains(shown, o);
        // A dump lists ChatUI on a line of its own only while that panel is open, so every resumed
        // step except 7 must keep the chat panel up.
        Assert.Equal(step != 7, o.Contains("\nChatUI\n"));
    }

    [Theory]
    [InlineData(false, 4, 0, false, false, false)]
    [InlineData(true, 3, 0, false, false, false)]   // level 3 still to play
    [InlineData(true, 4, 0, true, true, true)]      // the pass level just won
    [InlineData(true, 5, 6, true, false, true)]     // Battle_Guide
    [InlineData(true, 5, 7, true, false, false)]    // Return_Main: over
    public void PassLevelAndTutorialRules(bool enable, int level, int step, bool passed, bool onPass, bool tutorial)
    {
        string dir = GameRun.NewData();
        // The pass level of 3 is written before the engine reset so that the reset reads it before
        // any flag is set.
        File.WriteAllText(Path.Combine(dir, "settings.json"), "{\"online\":{\"CHAT_PASS_LEVEL\":\"3\"}}");
        UnityEngine.Engine.Reset(dir);
        TutorialUtils.Enable = enable;
        UserDataManager.User.level = level;
        UserDataManager.GetTutorialData().level = step;
        // Read from the rows: with Enable off, all three are false; with it on, level 3 is not yet
        // passed, level 4 at step 0 is the pass level itself, and step 7 ends the tutorial.
        Assert.Equal(new[] { passed, onPass, tutorial }, new[] { TutorialUtils.IsPassLevel(), TutorialUtils.OnPassLevel(), TutorialUtils.IsTutorial() });
        // These statics outlive the test, so they go back to disabled, level 1 and step 0, and
        // later tests in the process do not inherit this row's values.
        TutorialUtils.Enable = false;
        UserDataManager.User.level = 1;
        UserDataManager.GetTutorialData().level = 0;
    }
}
