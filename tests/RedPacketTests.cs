/*
 * Checks red packets, the wallet and withdraw records through the host. Play writes a
 * settings.json whose stub minimum and maximum are both the given amount, so every packet holds a
 * known sum. It then runs Chat and the test's command groups and splits the output at "unknown
 * command: mark"; the host answers mark with that error line, which separates the parts.
 * FamilyPacket opens the family group's packet, and Wallet goes on to claim it and open the
 * wallet. The last two tests call RedPackManager in this process.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class RedPacketTests
{
    static readonly string[] Chat = { "wait 3", "click HomeUI/com_level", "input GMUI/input goto=8\\n", "wait 1",
        "click Battle/btn_back", "wait 1", "click BottomUI/btn01", "wait 1" };

    static readonly string[] FamilyPacket = { "click ChatMain/group/1", "wait 2", "click ChatUI/TalkField/list/1/Hongbao/click", "wait 1" };

    static readonly string[] Wallet = FamilyPacket.Concat(new[] { "click GuoguanhongbaoUI/com/btn_open", "wait 1",
        "click GongxiHuodeUI/btn_confirm", "click ChatUI/Title/btn_back", "wait 1", "click ChatMain/btn_tixian", "wait 1" }).ToArray();

    // Each red packet holds `amount` (1/10000 yuan); the parts of the output are split at "mark".
    static string[] Play(int amount, params string[][] commands)
    {
        string data = GameRun.NewData();
        // Worked example: 20000 shows as 2元, and 60000 as 60000红包卷, about 6元.
        File.WriteAllText(Path.Combine(data, "settings.json"), "{\"stub\":{\"redpacket_min\":\"" + amount + "\",\"redpacket_max\":\"" + amount + "\"}}");
        return GameRun.Play(data, Chat.Concat(commands.SelectMany(c => c)).ToArray()).Split("unknown command: mark");
    }

    [Fact]
    public void LevelRedPacketAfterLevel2OpensAndTheWalletGrowsByIt()
    {
        using GamePlayer p = new GamePlayer("wait 3", "click HomeUI/com_level", "input GMUI/input goto=2\\n", "wait 1");
        p.Pick("到", "成", "就", "言");
        string shown = p.Do("click jiesuan/Btn_next", "wait 1", "dump");
        Assert.Contains("Battle/level: 第3关", shown);
        Assert.Contains("GuoguanhongbaoUI/com/name: 过关红包", shown);
        // The pattern takes an amount under one yuan; with no match the group is empty, which the
        // next assertion rejects.
        string money = Regex.Match(p.Do("click GuoguanhongbaoUI/com/btn_open", "wait 1", "dump"), @"GongxiHuodeUI/money: (0\.\d+)元").Groups[1].Value;
        Assert.NotEqual("", money);
        // Chat without its first wait replays the route into the chat tab on the running game. The
        // wallet button must then show the amount just opened.
        string chat = p.Do(new[] { "click GongxiHuodeUI/btn_confirm", "click Battle/btn_back" }.Concat(Chat.Skip(1)).Append("dump").ToArray());
        Assert.Contains("ChatMain/btn_tixian/title: " + money + "元\n", chat);
    }

    [Fact]
    public void ChatRedPacketCloseLeavesItThenOpenShowsTheAmount()
    {
        // Closing leaves the packet unclaimed, still labelled 族长福利. Reopening and opening it pays
        // 2元 to the wallet and relabels it 已领取.
        string[] d = Play(20000, FamilyPacket, new[] { "click GuoguanhongbaoUI/com/btn_close", "dump", "mark",
            "click ChatUI/TalkField/list/1/Hongbao/click", "wait 1", "click GuoguanhongbaoUI/com/btn_open", "wait 1", "dump" });
        Assert.DoesNotContain("GuoguanhongbaoUI", d[0]);
        Assert.Contains("Hongbao/text2: 族长福利", d[0]);
        Assert.Contains("GongxiHuodeUI/money: 2元", d[1]);
        Assert.Contains("ChatMain/btn_tixian/title: 2元", d[1]);
        Assert.Contains("Hongbao/text2: 已领取", d[1]);
    }

    [Fact]
    public void WalletWithdrawsWhatTheBalanceCoversAndShowsTheTipsAndRefusal()
    {
        string L = "click MyWalletUI/com/Btn_lingqu";
        // Worked through: the first part holds two dumps, and its agreement tip comes from the
        // withdraw tapped after btn_agree. After btn_agree is tapped again, list/2 withdraws 5元,
        // leaving 60000 − 50000 = 10000, and list/2 now shows 明日再来. A further tap with nothing
        // selected asks for a choice. list/3 is then refused because 10000 can't cover it.
        string[] d = Play(60000, Wallet, new[] { "dump", "click MyWalletUI/com/btn_agree", L, "dump", "mark",
            "click MyWalletUI/com/btn_agree", "click MyWalletUI/com/list/2", L, "wait 0.5", "dump", "mark",
            L, "dump", "mark", "click MyWalletUI/com/list/3", L, "wait 0.5", "dump", "mark",
            "click MyWalletUI/com/btn_bindwechat", "wait 0.5", "click MyWalletUI/com/Btn_guanbi", "click ChatMain/btn_tixian", "dump" });
        Assert.Contains("MyWalletUI/com/Text_hbj: 60000红包卷", d[0]);
        Assert.Contains("MyWalletUI/com/Text_qian: 约6元", d[0]);
        Assert.Contains("list/0/Text_2: 0.3元\nMyWalletUI/com/list/0/n2: 已选", d[0]);
        Assert.Contains("list/4/Text_1: 100元", d[0]);
        Assert.Contains("list/4/Text_qian: 今日剩余1次", d[0]);
        Assert.Contains("AutoCloseTipUI/text: 请认真阅读结算协议，并同意！", d[0]);
        Assert.Contains("AutoCloseTipUI/text: 提现成功，请注意查收", d[1]);
        Assert.Contains("MyWalletUI/com/Text_hbj: 10000红包卷", d[1]);
        Assert.Contains("list/2/Text_qian: 明日再来", d[1]);
        Assert.Contains("AutoCloseTipUI/text: 请选择一个进行提现！", d[2]);
        Assert.Contains("AutoCloseTipUI/text: 红包卷不足，无法提现", d[3]);
        Assert.Contains("MyWalletUI/com/Text_hbj: 10000红包卷", d[3]);
        Assert.Contains("AutoCloseTipUI/text: 绑定成功", d[4]);
        Assert.Contains("btn_bindwechat/btn_bindwechat: 微信用户", d[4]);
    }

    [Fact]
    public void RecordsListTheWithdrawAndFamilyChatTellsTheCash()
    {
        string[] d = Play(60000, Wallet, new[] { "click MyWalletUI/com/btn_txjl", "wait 1", "dump", "mark",
            "click MyRecordUI/com/Btn_guanbi", "click MyWalletUI/com/list/2", "click MyWalletUI/com/Btn_lingqu", "wait 1",
            "click MyWalletUI/com/btn_txjl", "wait 1", "dump", "mark", "click MyRecordUI/com/Btn_guanbi",
            "click MyWalletUI/com/Btn_guanbi", "click ChatMain/group/1", "wait 2", "dump" });
        Assert.Contains("MyRecordUI/com/n2: 暂无提现记录", d[0]);
        // Withdrawing list/2 from 60000 records 提现5元 as arrived and posts a system line in the
        // family chat.
        Assert.Contains("MyRecordUI/com/list/0/money: 提现5元", d[1]);
        Assert.Contains("MyRecordUI/com/list/0/state: 已到账", d[1]);
        Assert.DoesNotContain("暂无提现记录", d[1]);
        Assert.Contains("System/text_c1: 成功提现5元", d[2]);
    }

    [Fact]
    public void CoverMoneyCutsToTwoDecimalsAndDropsZeros()
    {
        RedPackManager m = SingleBase<RedPackManager>.Instance();
        // Worked examples: 7703 is 0.7703 yuan, cut to 0.77; 9999 gives 0.99, cut rather than
        // rounded; 10000 gives 1 with its zeros dropped; 1000000 gives 100.
        Assert.Equal(new[] { "0", "0.3", "0.77", "1.23", "1", "0.99", "100" },
            new double[] { 0, 3000, 7703, 12345, 10000, 9999, 1000000 }.Select(v => m.CoverMoney(v)));
    }

    // CanTixian: the balance covers a listed amount and no withdraw has succeeded; IsAutoOpenTixian says so once.
    [Fact]
    public void CanTixianRules()
    {
        UnityEngine.Engine.Reset(GameRun.NewData());
        RedPackManager m = SingleBase<RedPackManager>.Instance();
        m.Init();
        TeldanexRedPacketManager server = TeldanexRedPacketManager.Instance;
        RedPackManager.Data.allMoney = 5000;
        // With no withdraw list loaded, nothing counts as covered, even at 5000.
        Assert.False(m.CanTixian());
        server.WithdrawListData = new[] { "10000", "3000" }.Select(s => new TeldanexRedPacketManager.WithdrawListRespose { money = s }).ToArray();
        RedPackManager.Data.allMoney = 2999;
        // 2999 is below the smallest listed amount, 3000, while 3000 itself counts as covered.
        Assert.False(m.CanTixian());
        RedPackManager.Data.allMoney = 3000;
        Assert.True(m.CanTixian());
        server.WthdrawRecord.Add(new TeldanexRedPacketManager.WithdrawRecordRespose { order_status = "WAIT" });
        // A WAIT record isn't a success: withdrawing stays possible, FirstTiXian stays true, and
        // IsAutoOpenTixian answers true once, then false.
        Assert.True(m.CanTixian() && m.FirstTiXian());
        Assert.Equal((true, false), (m.IsAutoOpenTixian(), m.IsAutoOpenTixian()));
        server.WthdrawRecord.Add(new TeldanexRedPacketManager.WithdrawRecordRespose { order_status = "SUCCESS" });
        // A SUCCESS record makes both false.
        Assert.False(m.CanTixian() || m.FirstTiXian());
    }
}
