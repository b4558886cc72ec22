/*
 * Starts a fresh game, dumps the UI before and after two virtual seconds, and checks the cover
 * text, the home level count and the welcome tip.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsCoverThenHomeWithTheSignInToast()
    {
        string data = GameRun.NewData();
        string first = GameRun.Play(data, "dump", "wait 2", "dump");
        Assert.Contains("Cover/text: 准备数据", first);
        Assert.Contains("HomeUI/com_level/title: 已完成0关", first);
        Assert.Contains("AutoCloseTipUI/text: 欢迎归来！", first);
    }
}
