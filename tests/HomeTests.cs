/*
 * Checks the home screen by replaying host commands on fresh data folders. AtLevel jumps to a
 * level with the GM console's goto, leaves the battle it opens, then appends the test's own
 * commands. GetTeacher holds the parent-meeting steps that later tests build on. Output is split
 * at each "TestAdUI" line, and repeated wait-and-dump pairs sample the screen a second apart, so
 * timed parts can be seen both shown and hidden.
 */
using System.Linq;
using Xunit;

public class HomeTests
{
    // A level set with the GM console; the battle it opens goes back home.
    static string[] AtLevel(int level, params string[] more) => new[] { "wait 3", "click HomeUI/com_level",
        "input GMUI/input goto=" + level + "\\n", "wait 2", "click Battle/btn_back", "wait 2" }.Concat(more).ToArray();

    static readonly string[] GetTeacher = { "click HomeUI/btn_jiazhang", "wait 1", "click Tanc_Get/com/Btn_qd", "wait 1" };

    [Fact]
    public void HomeShowsLevelHeroSpeechAndTheTeacherButton()
    {
        // Six dumps one second apart, then the dati button, so dumps[7] shows the battle.
        string[] dumps = GameRun.Play(GameRun.NewData(), AtLevel(4, "dump", "wait 1", "dump", "wait 1", "dump", "wait 1", "dump",
            "wait 1", "dump", "wait 1", "dump", "click HomeUI/btn_dati", "wait 1", "dump")).Split("TestAdUI\n");
        Assert.Contains("HomeUI/com_level/title: 已完成3关\n", dumps[1]);
        Assert.Contains("HomeUI/com_school/loader: 小书童\n", dumps[1]);
        Assert.Contains("HomeUI/btn_jiazhang: 家长会\n", dumps[1]);
        Assert.DoesNotContain("HomeUI/btn_build", dumps[1]);
        Assert.DoesNotContain("HomeUI/btn_kaoshi", dumps[1]);
        Assert.DoesNotContain("HomeUI/level_des", dumps[1]);
        // the bubble shows one of the hero's lines for a while, then hides
        string speech = string.Concat(dumps.Skip(1).Take(6));
        Assert.Matches("HomeUI/com_text/title: (读书百遍，其义自见。|今天也要好好答题！|先生说，学而时习之。)\n", speech);
        Assert.Contains(dumps.Skip(1).Take(6), d => !d.Contains("HomeUI/com_text"));
        Assert.Contains("Battle/level: 第4关\n", dumps[7]);
    }

    [Fact]
    public void ParentMeetingRecordsTheTeacherAndAddsItsAvatar()
    {
        string[] dumps = GameRun.Play(GameRun.NewData(), AtLevel(4, "click HomeUI/btn_jiazhang", "wait 1", "dump",
            "click Tanc_Get/com/Btn_qd", "wait 1", "dump", "wait 1", "dump")).Split("TestAdUI\n");
        Assert.Contains("Tanc_Get/com/title_laoshi: 王先生\n", dumps[1]);
        // Confirming closes the popup, adds exactly one teacher avatar and swaps the meeting
        // button for the build button.
        Assert.DoesNotContain("Tanc_Get", dumps[2]);
        Assert.Contains("HomeUI/List_teacher/0\n", dumps[2]);
        Assert.DoesNotContain("HomeUI/List_teacher/1", dumps[2]);
        // The speech may fall in either of the two dumps, so they are joined.
        Assert.Matches("HomeUI/List_teacher/0/text_speak/title: (字要一笔一画地写。|答对了有奖励哦！)\n", dumps[2] + dumps[3]);
        Assert.DoesNotContain("HomeUI/btn_jiazhang", dumps[2]);
        Assert.Contains("HomeUI/btn_build: 兴建学府\n", dumps[2]);
    }

    [Fact]
    public void BuildRecordsTheNextHouseAndMovesTheHint()
    {
        string[] dumps = GameRun.Play(GameRun.NewData(), AtLevel(4, GetTeacher.Concat(new[] { "click HomeUI/btn_build", "wait 3",
            "dump", "click HomeUI/Img_school", "wait 1", "dump" }).ToArray())).Split("TestAdUI\n");
        Assert.DoesNotContain("HomeUI/btn_build", dumps[1]);
        Assert.DoesNotContain("HomeUI/btn_kaoshi", dumps[1]);
        // After building, neither the build nor the exam button shows, and the hint counts toward
        // the exam instead of the meeting.
        Assert.Contains("HomeUI/level_des: 还差2关可以考试！\n", dumps[1]);
        // House 1, which a fresh start lists as next with 完成第3关, is now finished, and house 2 is
        // next with 完成第8关.
        Assert.Contains("List_xf/1/Text_list_name: 青砖学堂\nTanc_School/com/List_xf/1/List_State_finish\n", dumps[2]);
        Assert.Contains("List_xf/2/List_State_next\nTanc_School/com/List_xf/2/Text_list_hint: 完成第8关\n", dumps[2]);
    }

    [Fact]
    public void SchoolListShowsFinishedNextAndLaterHouses()
    {
        string[] dumps = GameRun.Play(GameRun.NewData(), "wait 3", "dump", "click HomeUI/Img_school", "wait 1", "dump",
            "click Tanc_School/com/Btn_close", "wait 1", "dump").Split("TestAdUI\n");
        // On a fresh folder the hint counts toward the parent meeting.
        Assert.Contains("HomeUI/level_des: 还差2关可以开家长会！\n", dumps[1]);
        Assert.Contains("List_xf/0/List_State_finish\nTanc_School/com/List_xf/0/Text_list_hint: 已完成\n", dumps[2]);
        Assert.Contains("List_xf/1/List_State_next\nTanc_School/com/List_xf/1/Text_list_hint: 完成第3关\n", dumps[2]);
        Assert.Contains("List_xf/7/Text_list_name: 国子监\nTanc_School/com/List_xf/7/List_State_later\n", dumps[2]);
        Assert.DoesNotContain("Tanc_School", dumps[3]);
    }

    [Fact]
    public void HeroAndTeacherPopupsOpenAndClose()
    {
        string[] dumps = GameRun.Play(GameRun.NewData(), AtLevel(4, GetTeacher.Concat(new[] { "click HomeUI/Img_body", "wait 1", "dump",
            "click Tanc_Study/com/Btn_close", "click HomeUI/List_teacher/0", "wait 1", "dump",
            "click Tanc_Teacher/com/Btn_close", "wait 1", "dump" }).ToArray())).Split("TestAdUI\n");
        Assert.Contains("Tanc_Study/com/Text_cur: 小书童\n", dumps[1]);
        Assert.Contains("Tanc_Study/com/Text_next: 童生\nTanc_Study/com/Text_next_hint: 完成第5关后通过考试\n", dumps[1]);
        Assert.DoesNotContain("Tanc_Study", dumps[2]);
        Assert.Contains("Tanc_Teacher/com/List_teacher/0/Text_name: 王先生\n", dumps[2]);
        Assert.DoesNotContain("Tanc_", dumps[3]);
    }
}
