/*
 * Checks the chat screens by playing scripted sessions from a save already past the tutorial, and
 * checks ChatConfigHelper's table parsing directly. Past builds that save once, on first use, by
 * driving the GM input. Copy clones its files into new data, so each test starts from the same
 * state and leaves Past's files untouched. Play splits output on "TestAdUI\n" so d[1] is the first
 * dump. The Config helper resets the engine and property tables, edits chat config rows and reruns
 * InitConfig, and the last test restores them afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using static ChatConfigHelper;

public class ChatTests
{
    // past the tutorial's pass level (GM goto=8, saved by a gold change): the start opens the main group
    static readonly Lazy<string> Past = new Lazy<string>(() =>
    {
        string data = GameRun.NewData();
        GameRun.Play(data, "wait 3", "click HomeUI/com_level", "input GMUI/input goto=8\\n", "wait 1", "click Battle/btn_back",
            "wait 1", "click HomeUI/com_level", "input GMUI/input gold=1\\n", "wait 1");
        return data;
    });

    static string Copy()
    {
        string data = GameRun.NewData();
        // GetFiles lists only top-level files, so only those are cloned.
        foreach (string f in Directory.GetFiles(Past.Value))
            File.Copy(f, Path.Combine(data, Path.GetFileName(f)));
        return data;
    }

    static string[] Play(params string[] commands) => GameRun.Play(Copy(), commands).Split("TestAdUI\n");

    const string Row = "ChatUI/TalkField/list/";
    /// <summary>
    /// Waits 8 seconds for the main group's lines to reach the red packet on row 3, then opens it
    /// and confirms the reward. It waits 8 more seconds so the story reaches the help link on row
    /// 6.
    /// </summary>
    static readonly string[] OpenRedPacket = { "wait 8", "click " + Row + "3/Hongbao/click", "wait 1", "click GuoguanhongbaoUI/com/btn_open",
        "wait 1", "click GongxiHuodeUI/btn_confirm", "wait 8" };

    [Fact]
    public void ChatTabListsTheGroupsAndTheBottomTabsSwitchScreens()
    {
        // d[1] and d[2] are the chat list one second apart; d[3] to d[5] follow each bottom tab in
        // turn.
        string[] d = Play("wait 8", "click ChatUI/Title/btn_back", "dump", "wait 1", "dump", "click BottomUI/btn02", "dump", "click BottomUI/btn04", "dump",
            "click BottomUI/btn01", "dump");
        Assert.Contains("ChatMain/group/0/title: 成语学堂(4)\nChatMain/group/0/msg: [红包]恭喜发财，大吉大利\n", d[1]);
        Assert.Matches("ChatMain/btn_tixian/title: [0-9.]+元\n", d[1]);
        // Group 1's counting line must differ across that second, so its countdown is expected to
        // tick.
        string tick(string dump) => dump.Split('\n').Single(l => l.StartsWith("ChatMain/group/1/counting: 百元红包:"));
        Assert.NotEqual(tick(d[1]), tick(d[2]));
        // Lines without '/' are window names, so the last two names joined show which screen sits
        // on top.
        string tops(string dump) => string.Concat(dump.Split('\n').Where(l => l != "" && !l.Contains('/')).Select(l => "," + l));
        Assert.EndsWith(",HomeUI,BottomUI", tops(d[3]));
        Assert.EndsWith(",Tanc_Dingwei,BottomUI", tops(d[4]));
        Assert.EndsWith(",ChatMain,BottomUI", tops(d[5]));
    }

    [Fact]
    public void MainGroupLinesArriveOneByOneAndWaitAtTheRedPacket()
    {
        // Eight dumps a second apart, then one after 20 more seconds. rows counts "/name:" lines
        // per dump, skipping empty ones.
        string[] d = Play(Enumerable.Repeat(new[] { "dump", "wait 1" }, 8).SelectMany(c => c).Concat(new[] { "wait 20", "dump" }).ToArray());
        IEnumerable<int> rows = d.Skip(1).Select(x => x.Split("/name:").Length - 1).Where(n => n > 0);
        // Distinct counts of exactly 1 to 4 mean the lines arrived one at a time.
        Assert.Equal(new[] { 1, 2, 3, 4 }, rows.Distinct());
        Assert.Contains(Row + "1/name: 小明\n", d[9]);
        // the tutorial's finger; the story waits
        Assert.Contains(Row + "3/Hongbao/text2: 新人红包\n", d[9]);
        Assert.Contains(Row + "3/Hongbao/guide\n", d[9]);
        Assert.DoesNotContain(Row + "4", d[9]);
    }

    [Fact]
    public void RedPacketOpensAndTheStoryWaitsAtTheHelpLink()
    {
        // d[1] has the red packet window open, d[2] comes after opening and confirming, and d[3]
        // comes 20 seconds later.
        string[] d = Play(OpenRedPacket.Take(3).Append("dump").Concat(OpenRedPacket.Skip(3)).Concat(new[] { "dump", "wait 20", "dump" }).ToArray());
        Assert.Contains("GuoguanhongbaoUI/com/name: 王老师的红包\n", d[1]);
        Assert.Contains(Row + "3/Hongbao/text2: 已领取\n", d[2]);
        Assert.Contains(Row + "6/Link/title: 来自小明的求助\n", d[3]);
        Assert.Contains(Row + "6/Link/guide\n", d[3]);
        Assert.DoesNotContain(Row + "7", d[3]);
    }

    [Fact]
    public void HelpLinkPlaysItsLevelAndTheStoryGoesOnToItsEnd()
    {
        using GamePlayer game = new GamePlayer(Copy(), OpenRedPacket.Append("click " + Row + "6/Link/click").ToArray());
        Assert.Contains("Battle/level: 求助关卡\n", game.Do("wait 1", "dump"));
        game.Pick("到", "成", "就", "言");
        Assert.Contains("Tanc_Over/title: 闯关成功\n", game.Do("wait 1", "dump"));
        // the tutorial ends on the chat list; the story moves on while its group is open
        Assert.Contains("ChatMain/group/0/msg: [求助]帮我填出这一关的成语吧！\n", game.Do("click Tanc_Over/Btn_home", "wait 5", "dump"));
        // Reopening group 0 and waiting 20 seconds must run the story to row 8 and no further.
        string talk = game.Do("click ChatMain/group/0", "wait 20", "dump");
        Assert.Contains(Row + "8/Text/text: 大家继续加油，每天多学几个成语！\n", talk);
        Assert.DoesNotContain(Row + "9", talk);
    }

    [Fact]
    public void WithdrawPostsACashCardClaimedTrebleAfterAVideo()
    {
        // After the red packet, a wallet withdrawal posts a card on row 3 of group 1 with the
        // amount and an icon. Its treble button is expected to give a 1500-coin toast 3 seconds
        // later.
        string[] d = Play(OpenRedPacket.Concat(new[] { "click ChatUI/Title/btn_back", "click ChatMain/btn_tixian", "click MyWalletUI/com/btn_bindwechat",
            "wait 1", "click MyWalletUI/com/Btn_lingqu", "wait 1", "click MyWalletUI/com/Btn_guanbi", "click ChatMain/group/1", "dump",
            "click " + Row + "3/System/btn_treble", "wait 3", "dump" }).ToArray());
        Assert.Contains(Row + "3/System/text_c1: 成功提现0.3元\n", d[1]);
        Assert.Contains(Row + "3/System/icon: ui://", d[1]);
        Assert.Contains("AutoCloseTipUI/text: 获得金币X1500\n", d[2]);
    }

    [Fact]
    public void FamilyRulesAndTipsWindowsOpenAndClose()
    {
        // Group 4's menu opens and closes first, then group 1's. Dumps d[1] to d[4] each follow
        // one window opening, and d[5] follows the last close.
        string[] d = Play("wait 2", "click ChatUI/Title/btn_back", "click ChatMain/group/4", "click ChatUI/Title/btn_menu",
            "click ChatFamily/btn_back", "click ChatUI/Title/btn_back", "click ChatMain/group/1", "click ChatUI/Title/btn_menu", "dump",
            "click ChatFamily/btn_back", "click ChatUI/Title/btn_warn", "dump", "click ChatRegulation/btn_back", "click ChatUI/InputField/task/like",
            "dump", "click ChatTips/btn_left", "click ChatUI/InputField/task/sign", "dump", "click ChatTips/btn_left", "dump");
        Assert.Contains("ChatFamily/f_name/name: 成语家族(4)\n", d[1]);
        Assert.Contains("ChatRegulation/title: 群规\n", d[2]);
        Assert.Contains("ChatTips/title: 点赞\n", d[3]);
        Assert.Contains("ChatTips/title: 打卡\n", d[4]);
        Assert.DoesNotContain("ChatTips", d[5]);
    }

    // 17 config rows, else (another size, a row with a wrong count) a scan of the messages
    static void Config(params int[][] rows)
    {
        UnityEngine.Engine.Reset(GameRun.NewData());
        PropertyManager.Clear();
        foreach (int[] r in rows)
            if (r.Length == 1) PropertyManager.GetDic<ChatConfigPO>().Remove(r[0]);
            else PropertyManager.GetDic<ChatConfigPO>()[r[0]].msg = r.Skip(1).ToList();
        InitConfig();
    }

    static void AssertScanned()
    {
        // Results the scan must find: Main_Left 1, Main_Right 9, Family_Say_Hi 13,
        // Family_Hongbao_Fuli 14, system ids 10–12.
        Assert.Equal((1, 9, 13, 14), (Main_Left, Main_Right, Family_Say_Hi, Family_Hongbao_Fuli));
        Assert.Equal(new[] { 10, 11, 12 }, new[] { ChatSystemType.Sign, ChatSystemType.Award, ChatSystemType.Cash }.Select(t => SystemGetPo(t).id));
        // Three draws, once sorted, must be 20, 21 and 22, so no id may repeat within three draws.
        Assert.Equal(new[] { 20, 21, 22 }, Enumerable.Range(0, 3).Select(i => WorldRandomMsgID()).OrderBy(i => i));
    }

    [Fact]
    public void ConfigTableSetsRangesWeightsAndUsersAndFallsBackToAScan()
    {
        try
        {
            // With all 17 rows present, these edits are expected to give Main_Left 2, Main_Right 5
            // and Family_Say_Hi 15, and two send types of weight 1.
            Config(new[] { 4, 15 }, new[] { 6, 2, 5 }, new[] { 16, 1, 1 });
            Assert.Equal((2, 5, 15), (Main_Left, Main_Right, Family_Say_Hi));
            // 99 draws must show both types.
            Assert.Equal(2, Enumerable.Range(0, 99).Select(i => WorldRandomSendType()).Distinct().Count()); // weights 1 and 1
            // UserNextId is expected to map -1 to 10 and 10 to 11, and to wrap 19 back to 10.
            Assert.Equal(new[] { 10, 11, 10 }, new[] { -1, 10, 19 }.Select(UserNextId));
            // Removing row 17 leaves 16 rows, so the scan is used even though row 4 is edited.
            Config(new[] { 17 }, new[] { 4, 15 });
            AssertScanned();
            // Row 6 with one value has a wrong count, which also forces the scan.
            Config(new[] { 4, 15 }, new[] { 6, 2 });
            AssertScanned();
        }
        finally
        {
            // Reloads the unedited tables so later tests see the shipped config.
            PropertyManager.Clear();
            InitConfig();
        }
    }
}
