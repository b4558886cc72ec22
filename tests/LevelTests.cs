/*
 * Plays levels and the exam through GamePlayer, which keeps one host process open so each step's
 * output can be read before the next. Candidate tiles are shuffled, so Pick dumps the screen,
 * finds the index showing a word and taps that index. Level1Solved and ExamStarted are shared
 * starting points. Passing a data folder to ExamStarted lets a later player restart the same save.
 * The last test calls IdiomLevelManager in this process instead of the host.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class LevelTests
{
    const string Dati = "click HomeUI/btn_dati";

    static GamePlayer Level1Solved()
    {
        GamePlayer p = new GamePlayer("wait 3", Dati);
        // In this order both level 1 idioms come out right, which the result-screen tests rely on.
        p.Pick("意", "想", "成");
        return p;
    }

    static GamePlayer ExamStarted(string data = null)
    {
        // The route is goto=6, back home, parent meeting, confirm, build, then the exam button;
        // the exam itself still waits for its start button.
        return new GamePlayer(data ?? GameRun.NewData(), new[] { "wait 3", "click HomeUI/com_level", "input GMUI/input goto=6\\n",
            "click Battle/btn_back", "click HomeUI/btn_jiazhang", "click Tanc_Get/com/Btn_qd", "click HomeUI/btn_build", "wait 1", "click HomeUI/btn_kaoshi" });
    }

    [Fact]
    public void DatiShowsLevel1GridAndCandidates()
    {
        string d = GameRun.Play(GameRun.NewData(), "wait 3", Dati, "dump");
        Assert.Contains("Battle/level: 第1关", d);
        Assert.Contains("Battle/topicMap/19/item/word: 一\n", d);
        Assert.Contains("Battle/topicMap/38/item/word: 事\n", d);
        foreach (string blank in new[] { "22", "29", "47" })
            Assert.Contains("Battle/topicMap/" + blank + "/item/word\n", d);
        // Sorting makes the check independent of the shuffle, so the expected array is written in
        // that sorted order.
        Assert.Equal(new[] { "想", "意", "成" }, Regex.Matches(d, @"answerList/\d+/word: (.)").Select(m => m.Groups[1].Value).Order());
    }

    // Idiom check: a right idiom stays, a half-filled one waits, a full wrong one gives its words back.
    [Fact]
    public void WrongIdiomGivesItsWordsBack()
    {
        using GamePlayer p = new GamePlayer("wait 3", Dati);
        // Worked example: the picks fill blanks 22, 29 and 47 in turn. 意 completes 一心一意, and 成
        // then takes 29, so 心想事成 is half filled and waits. 想 fills 47, which makes the idiom full
        // but wrong, so both its words go back while 意 stays.
        p.Pick("意", "成");
        string half = p.Do("dump");
        Assert.Contains("topicMap/22/item/word: 意", half);
        Assert.Contains("topicMap/29/item/word: 成", half);
        p.Pick("想");
        string d = p.Do("dump");
        Assert.Contains("topicMap/22/item/word: 意", d);
        Assert.Contains("topicMap/29/item/word\n", d);
        Assert.Contains("topicMap/47/item/word\n", d);
        Assert.Matches(@"answerList/\d+/word: 成", d);
        Assert.Matches(@"answerList/\d+/word: 想", d);
        Assert.DoesNotMatch(@"answerList/\d+/word: 意", d);
    }

    // A full wrong idiom vibrates 50 ms while the settings' vibration is on, and not when it is off.
    [Fact]
    public void WrongIdiomVibratesOnlyWithVibrationOn()
    {
        foreach (bool on in new[] { true, false })
        {
            string data = GameRun.NewData();
            if (!on)
                File.WriteAllText(Path.Combine(data, "prefs.json"), "{\"UserData\":\"{\\\"vibrate\\\":0}\"}");
            GamePlayer p = new GamePlayer(data, new[] { "wait 3", Dati });
            p.Pick("意", "成", "想");
            // Dispose runs before Log is read so the whole standard error is in it. The off case
            // is set by a prefs.json with vibrate 0.
            p.Dispose();
            Assert.Equal(on, p.Log.Contains("[device] vibrate 50 ms"));
        }
    }

    [Fact]
    public void AllRightOpensJiesuanWithTheIdioms()
    {
        using GamePlayer p = Level1Solved();
        string d = p.Do("dump");
        Assert.Contains("jiesuan/list_chengyu/0/title: 一心一意", d);
        Assert.Contains("jiesuan/list_chengyu/1/title: 心想事成", d);
    }

    [Fact]
    public void IdiomTapShowsItsExplanation()
    {
        using GamePlayer p = Level1Solved();
        string d = p.Do("click jiesuan/list_chengyu/0", "dump");
        Assert.Contains("Tanc_Explain/com/Com_title/title: 一心一意", d);
        Assert.Contains("Com_title/pinyin: yī xīn yī yì", d);
        Assert.Contains("exp_list/0/Text_wz_2: 只有一个心眼儿，没有别的考虑。", d);
        Assert.Contains("exp_list/1/Text_wz_2: 《三国志·魏书·杜恕传》", d);
    }

    [Fact]
    public void NextOpensLevel2AndHomeCountsOne()
    {
        using GamePlayer p = Level1Solved();
        Assert.Contains("Battle/level: 第2关", p.Do("click jiesuan/Btn_next", "dump"));
        Assert.Contains("HomeUI/com_level/title: 已完成1关", p.Do("click Battle/btn_back", "dump"));
    }

    [Fact]
    public void HomeReturnsToHomeUI()
    {
        using GamePlayer p = Level1Solved();
        string d = p.Do("click jiesuan/Btn_home", "dump");
        Assert.Contains("HomeUI/com_level/title: 已完成1关", d);
        Assert.DoesNotContain("jiesuan", d);
        Assert.DoesNotContain("Battle", d);
    }

    [Fact]
    public void PassedExamShowsTancWinThenHomeWithTheLetter()
    {
        string data = GameRun.NewData();
        // The first player passes the exam and quits on the win screen without pressing home. The
        // second start on the same folder still offers btn_kaoshi, so the pass had not been kept
        // yet.
        using (GamePlayer quitter = ExamStarted(data))
        {
            Assert.Contains("Tanc_Text/com/Text_exam: 童试", quitter.Do("dump"));
            quitter.Do("click Tanc_Text/com/Btn_start");
            quitter.Pick("语", "好", "圆", "新", "异");
            Assert.Contains("Tanc_Win/list_chengyu/2/title: 日新月异", quitter.Do("dump"));
        }
        // quit on the win screen: the next start offers the exam again
        using GamePlayer p = new GamePlayer(data, new[] { "wait 3", "click HomeUI/btn_kaoshi", "click Tanc_Text/com/Btn_start" });
        p.Pick("语", "好", "圆", "新", "异");
        Assert.Contains("HomeUI/Letter_effect/letter: 录取通知书", p.Do("click Tanc_Win/Btn_home", "dump"));
        string d = p.Do("wait 5", "dump");
        Assert.Contains("HomeUI/com_school/loader: 童生", d);
        Assert.DoesNotContain("btn_kaoshi", d);
        Assert.DoesNotContain("Letter_effect", d);
    }

    [Fact]
    public void WrongIdiomInExamShowsTancFailWhoseAgainRestarts()
    {
        using GamePlayer p = ExamStarted();
        p.Do("click Tanc_Text/com/Btn_start");
        // Picking 好 first is already enough to show the fail popup.
        p.Pick("好");
        Assert.Contains("Tanc_Fail/com/Btn_again", p.Do("dump"));
        string d = p.Do("click Tanc_Fail/com/Btn_again", "dump");
        Assert.DoesNotContain("Tanc_Fail", d);
        Assert.Contains("Battle/level: 考试", d);
        Assert.Contains("topicMap/10/item/word\n", d);
        Assert.Equal(5, Regex.Matches(d, @"answerList/\d+/word: ").Count);
    }

    // Level choice: the level number is the row key; past the configured rows any row (first to last) is reused.
    [Fact]
    public void CurLevelInfoReusesConfiguredRowsPastTheEnd()
    {
        UnityEngine.Engine.Reset(GameRun.NewData());
        IdiomLevelManager m = SingleBase<IdiomLevelManager>.Instance();
        // Init runs only while infos is empty, so a manager already filled in this process isn't
        // initialised twice.
        if (m.infos.Count == 0)
            m.Init();
        UserDataManager.User.level = 3;
        Assert.Equal(3, m.CurLevelInfo().levelDataId);
        UserDataManager.User.level = 9;
        HashSet<int> seen = new HashSet<int>();
        for (int i = 0; i < 200; i++)
            seen.Add(m.CurLevelInfo().id);
        // Level 9 is past the 8 configured rows, so 200 draws must reach every row id from 1 to 8
        // and no other.
        Assert.Equal(new HashSet<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, seen);
        // Puts the shared user level back to 1 for later in-process tests.
        UserDataManager.User.level = 1;
    }
}
