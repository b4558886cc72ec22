/*
 * Drives the host process with scripted commands to check the GM console and the settings panel.
 * Some tests run twice on one data folder, and the second start must show what was saved. Each
 * output is split at its "TestAdUI" lines, so index 1 is the text after the first one and index 0
 * is whatever came before any. The last test instead calls the console's private parser in this
 * process, after resetting the engine onto a fresh folder.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

public class GmSettingsTests
{
    // A player at level 7 with the tutorial done: the game starts on ChatMain with the bottom tabs.
    static string PassedSave()
    {
        // Saved writes prefs.json with user level 7 and the default tutorial step 8, which GameRun
        // documents as done.
        return GameRun.Saved(7);
    }

    [Fact]
    public void GoldCommandStaysSavedAndTheSecretInputOpensTheConsole()
    {
        string data = PassedSave();
        // The \\n reaches the host as a backslash and an n inside one command line, and the next
        // dump expects the console gone. After com_level is clicked again, Space and UpArrow must
        // bring the last command back into the input.
        string first = GameRun.Play(data, "wait 3", "click BottomUI/btn02", "click HomeUI/com_level", "dump",
            "input GMUI/input gold=120\\n", "dump", "click HomeUI/com_level", "key Space", "key UpArrow", "dump");
        string[] dumps = first.Split("TestAdUI\n");
        Assert.Contains("GMUI/input: 空格输入！", dumps[1]);
        Assert.DoesNotContain("GMUI", dumps[2]);
        Assert.Contains("GMUI/input: gold=120", dumps[3]);

        // Ten taps on btn_gm are what the next dump needs before it shows SetUI/com/input.
        var taps = Enumerable.Repeat("click SetUI/com/btn_gm", 10);
        string second = GameRun.Play(data, new[] { "wait 3", "click ChatMain/btn_add" }.Concat(taps)
            .Concat(new[] { "dump", "input SetUI/com/input GM120\\n", "dump" }).ToArray());
        dumps = second.Split("TestAdUI\n");
        Assert.Contains("SetUI/com/input\n", dumps[1]);
        Assert.Contains("GMUI/input", dumps[2]);
        Assert.DoesNotContain("SetUI", dumps[2]);
    }

    [Fact]
    public void GotoShowsTheBattleOfThatLevel()
    {
        string output = GameRun.Play(GameRun.NewData(), "wait 3", "click HomeUI/com_level", "input GMUI/input goto=5\\n", "wait 1", "dump");
        Assert.Contains("Battle/level: 第5关", output);
        Assert.DoesNotContain("\nGMUI\n", output);
    }

    [Fact]
    public void EditorLoadsALevelAndSavesTheToggledAnswers()
    {
        string data = GameRun.NewData();
        string output = GameRun.Play(data, "wait 3", "click HomeUI/com_level", "input GMUI/input 1", "click GMUI/btn_editor", "dump",
            "click GMUI/EditorUI/topicMap/item22", "click GMUI/EditorUI/topicMap/item19", "input GMUI/EditorUI/save_level 9",
            "click GMUI/EditorUI/btn_save", "dump", "input GMUI/EditorUI/editor_level 99", "click GMUI/EditorUI/btn_editor");
        // level 1: 一心一意 across row 6, 心想事成 down; answers are cells 3 (意), 4 and 6.
        Assert.Contains("GMUI/EditorUI/topicMap/item19/item/word: 一\n", output);
        Assert.Contains("GMUI/EditorUI/topicMap/item22/item/word\n", output);
        Assert.Contains("GMUI/EditorUI/topicMap/item22/item/word: 意\n", output);
        string saved = File.ReadAllText(Path.Combine(data, "StreamingAssets", "Leveldata", "level_9.json"));
        Assert.Contains("\"id\":\"9\"", saved);
        // Worked example: level 1's answers start as cells 3, 4 and 6. Clicking item22 (意, cell 3)
        // drops 3 and clicking item19 (一, cell 0) adds 0, so [0,4,6] is saved.
        Assert.Contains("\"answer\":[0,4,6]", saved);
        // A level with no file is refused by the editor, not a crash.
        Assert.Contains("关卡数据不存在", GameRun.Log);
        Assert.DoesNotContain("Exception", GameRun.Log);
    }

    [Fact]
    public void SettingsTogglesFlipAndSurviveARestart()
    {
        string data = PassedSave();
        // Both toggles start on, and one click each turns them off. The second Play reads the same
        // folder and must still see them off.
        string first = GameRun.Play(data, "wait 3", "click ChatMain/btn_add", "dump",
            "click SetUI/com/btn_select", "click SetUI/com/btn_select_v", "dump");
        string[] dumps = first.Split("TestAdUI\n");
        Assert.Contains("SetUI/com/btn_select/on: 开", dumps[1]);
        Assert.Contains("SetUI/com/btn_select_v/on: 开", dumps[1]);
        Assert.Contains("SetUI/com/user_id: id:", dumps[1]);
        Assert.Contains("SetUI/com/btn_select/off: 关", dumps[2]);
        Assert.Contains("SetUI/com/btn_select_v/off: 关", dumps[2]);

        string second = GameRun.Play(data, "wait 3", "click ChatMain/btn_add", "dump");
        Assert.Contains("SetUI/com/btn_select/off: 关", second);
        Assert.Contains("SetUI/com/btn_select_v/off: 关", second);
    }

    [Fact]
    public void AnalysisStrTakesTheNameBeforeTheFirstEqualsAndTheFirstNumber()
    {
        UnityEngine.Engine.Reset(GameRun.NewData());
        var gm = new FUIWindow_GMUIVO();
        MethodInfo analysis = typeof(FUIWindow_GMUIVO).GetMethod("AnalysisStr", BindingFlags.NonPublic | BindingFlags.Instance);
        // Gold is read once and each case adds its expected change, so every assertion checks one
        // command against a running total.
        int gold = UserDataManager.GetCurrency(CurrencyType.gold);
        (string, int)[] cases =
        {
            ("gold=50\n", 50), ("gold=-20\n", -20), ("gold=2=3\n", 2), ("\ngold=4", 4),
            ("gold=0\n", 0), ("gold\n", 0), ("silver=5\n", 0), ("5=gold\n", 0), ("gold=5\nx", 0), ("gold=1.5\n", 0),
        };
        // Per the cases, "gold=2=3\n" adds 2 and a leading newline still parses. A missing equals,
        // another name, the number first, text after the newline or a decimal leave gold
        // unchanged.
        foreach (var (command, change) in cases)
        {
            analysis.Invoke(gm, new object[] { command });
            gold += change;
            Assert.Equal(gold, UserDataManager.GetCurrency(CurrencyType.gold));
        }
    }
}
