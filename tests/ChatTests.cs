using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static ChatConfigHelper;

public class ChatTests
{
    // A save past the tutorial's pass level (GM goto=8, kept by a gold change); its next start opens the main group.
    static readonly Lazy<string> Past = new Lazy<string>(() =>
    {
        string data = GameRun.NewData();
        GameRun.Play(data, "wait 3", "click HomeUI/com_level", "input GMUI/input goto=8\\n", "wait 1", "click Battle/btn_back",
            "wait 1", "click HomeUI/com_level", "input GMUI/input gold=1\\n", "wait 1");
        return data;
    });

    static string[] Play(params string[] commands)
    {
        string data = GameRun.NewData();
        foreach (string f in Directory.GetFiles(Past.Value))
            File.Copy(f, Path.Combine(data, Path.GetFileName(f)));
        return GameRun.Play(data, commands).Split("TestAdUI\n");
    }

    const string Row = "ChatUI/TalkField/list/";
    static readonly string[] OpenRedPacket = { "wait 8", "click " + Row + "3/Hongbao/click", "wait 1", "click GuoguanhongbaoUI/com/btn_open",
        "wait 1", "click GongxiHuodeUI/btn_confirm", "wait 8" };
    // Fills the help level's four blanks whatever order its answers are shuffled in.
    static readonly IEnumerable<string> WinLevel = "233012021313003021323213202".Select(c => "click Battle/answerList/" + c);

    [Fact]
    public void ChatTabListsTheGroupsWithTheFamilyCountdown()
    {
        string[] d = Play("wait 8", "click ChatUI/Title/btn_back", "dump", "wait 1", "dump", "click ChatMain/btn_tixian", "dump");
        Assert.Contains("ChatMain/group/0/title: 成语学堂(4)\nChatMain/group/0/msg: [红包]恭喜发财，大吉大利\n", d[1]);
        Assert.Contains("ChatMain/group/4/title: 相亲相爱一家人(3)\n", d[1]);
        Assert.Matches("ChatMain/btn_tixian/title: [0-9.]+元\n", d[1]);
        string tick(string dump) => dump.Split('\n').Single(l => l.StartsWith("ChatMain/group/1/counting: 百元红包:"));
        Assert.NotEqual(tick(d[1]), tick(d[2]));
        Assert.Contains("MyWalletUI/com/n1: 我的钱包\n", d[3]);
    }

    [Fact]
    public void MainGroupLinesArriveOneByOneAndWaitAtTheRedPacket()
    {
        string[] d = Play(Enumerable.Repeat(new[] { "dump", "wait 1" }, 8).SelectMany(c => c).Concat(new[] { "wait 20", "dump" }).ToArray());
        IEnumerable<int> rows = d.Skip(1).Select(x => Regex.Matches(x, "list/\\d+/name:").Count).Where(n => n > 0);
        Assert.Equal(new[] { 1, 2, 3, 4 }, rows.Distinct());
        Assert.Contains(Row + "1/name: 小明\n", d[9]);
        // the red packet shows the tutorial's finger, and the story waits until it is opened
        Assert.Contains(Row + "3/Hongbao/text2: 新人红包\n", d[9]);
        Assert.Contains(Row + "3/Hongbao/guide\n", d[9]);
        Assert.DoesNotContain(Row + "4", d[9]);
    }

    [Fact]
    public void RedPacketOpensAndTheStoryWaitsAtTheHelpLink()
    {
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
        string[] d = Play(OpenRedPacket.Concat(new[] { "click " + Row + "6/Link/click", "wait 1", "dump" }).Concat(WinLevel)
            .Concat(new[] { "wait 1", "dump", "click Tanc_Over/Btn_home", "wait 5", "dump", "click ChatMain/group/0", "wait 20", "dump" }).ToArray());
        Assert.Contains("Battle/level: 求助关卡\n", d[1]);
        Assert.Contains("Tanc_Over/title: 闯关成功\n", d[2]);
        // the tutorial ends on the chat list; the story only moves on while its group is open
        Assert.Contains("ChatMain/group/0/msg: [求助]帮我填出这一关的成语吧！\n", d[3]);
        Assert.Contains(Row + "8/Text/text: 大家继续加油，每天多学几个成语！\n", d[4]);
        Assert.DoesNotContain(Row + "9", d[4]);
    }

    [Fact]
    public void FamilyRulesAndTipsWindowsOpenAndClose()
    {
        string[] d = Play("wait 2", "click ChatUI/Title/btn_back", "click ChatMain/group/1", "click ChatUI/Title/btn_menu", "dump",
            "click ChatFamily/btn_back", "click ChatUI/Title/btn_warn", "dump", "click ChatRegulation/btn_back", "click ChatUI/InputField/task/like",
            "dump", "click ChatTips/btn_left", "click ChatUI/InputField/task/sign", "dump", "click ChatTips/btn_left", "dump");
        Assert.Contains("ChatFamily/f_name/name: 成语家族(4)\n", d[1]);
        Assert.Contains("ChatRegulation/title: 群规\n", d[2]);
        Assert.DoesNotContain("ChatFamily", d[2]);
        Assert.Contains("ChatTips/title: 点赞\n", d[3]);
        Assert.Contains("ChatTips/title: 打卡\n", d[4]);
        Assert.DoesNotContain("ChatTips", d[5]);
        Assert.Contains("ChatUI/Title/title: 成语家族(4)\n", d[5]);
    }

    [Fact]
    public void BottomTabsSwitchScreens()
    {
        string[] d = Play("wait 2", "click ChatUI/Title/btn_back", "click BottomUI/btn02", "dump", "click BottomUI/btn04", "dump", "click BottomUI/btn01", "dump");
        // top-level windows in order (a toast may come first)
        string tops(string dump) => string.Concat(dump.Split('\n').Where(l => l != "" && !l.Contains('/')).Select(l => "," + l));
        Assert.EndsWith(",HomeUI,BottomUI", tops(d[1]));
        Assert.EndsWith(",Tanc_Dingwei,BottomUI", tops(d[2]));
        Assert.EndsWith(",ChatMain,BottomUI", tops(d[3]));
    }

    // ChatConfigHelper reads its 17 rows; a table of another size, or a row with a wrong count, falls back to scanning the messages.
    static void Config(Action<Dictionary<int, ChatConfigPO>> change)
    {
        UnityEngine.Engine.Reset(GameRun.NewData());
        PropertyManager.Clear();
        change(PropertyManager.GetDic<ChatConfigPO>());
        InitConfig();
    }

    static void AssertScanned()
    {
        Assert.Equal((1, 9), (Main_Left, Main_Right));
        Assert.Equal(new[] { 10, 11, 12 }, new[] { ChatSystemType.Sign, ChatSystemType.Award, ChatSystemType.Cash }.Select(t => SystemGetPo(t).id));
        Assert.Equal((13, 14), (Family_Say_Hi, Family_Hongbao_Fuli));
        Assert.All(Enumerable.Range(0, 30).Select(i => FamilyRandomHongbao()), id => Assert.InRange(id, 18, 19));
        Assert.Equal(new[] { 20, 21, 22 }, Enumerable.Range(0, 3).Select(i => WorldRandomMsgID()).OrderBy(i => i));
    }

    [Fact]
    public void ConfigTableSetsRangesWeightsAndUsers()
    {
        try
        {
            Config(t => { t[6].msg = new List<int> { 2, 5 }; t[16].msg = new List<int> { 1, 1 }; });
            Assert.Equal((2, 5), (Main_Left, Main_Right));
            Assert.Equal((2, 700, 50), (System_Award_Count, System_Sign_Award_Base, System_Sign_Award_Add));
                Assert.Equal(2, Enumerable.Range(0, 99).Select(i => WorldRandomSendType()).Distinct().Count()); // weights 1 and 1
            Assert.Equal(new[] { 10, 11, 10 }, new[] { -1, 10, 19 }.Select(UserNextId));

            Config(t => t.Remove(17));
            AssertScanned();
            Config(t => t[6].msg = new List<int> { 2 });
            AssertScanned();
        }
        finally
        {
            PropertyManager.Clear();
            InitConfig();
        }
    }
}
