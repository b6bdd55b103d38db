/// <summary>The start: a new game, and a save that survives quit and restart.</summary>
public class StartTests : Play
{
    [Fact]
    public void NewGameShowsHomeAndHud()
    {
        var output = Run("show");

        Assert.Contains("hud/text_coin: 0", output);
        Assert.Contains("hud/text_fame: 0", output);
        Assert.Contains("hud/text_day: " + DateTime.Now.ToString("MM/dd"), output);
        Assert.Matches(@"hud/text_time: \d\d:\d\d:\d\d", output);
        Assert.Contains("home/message_mimi_induce/message: Meow!", output);
        // A new game's output holds no studio or adventurer paths, only home and hud ones.
        Assert.DoesNotContain(output.Split('\n'), l => l.StartsWith("studio/") || l.StartsWith("adventurer/"));
    }

    [Fact]
    public void SaveSurvivesQuitAndRestart()
    {
        // The first run sets coins and fame, then quits; the second run loads the save, so the hud
        // shows the same numbers.
        Run(() => { ManagerScript.coin = 1234; ManagerScript.fame = 56; }, "quit");

        var output = Run("show hud");

        Assert.Contains("hud/text_coin: 1234", output);
        Assert.Contains("hud/text_fame: 56", output);
    }
}
