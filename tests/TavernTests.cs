/*
 * Drives the tavern through scripted runs: opening it, sending adventurers to map areas,
 * collecting their finds, and the master, soothsayer and peddler. Tests seed fame and coins in
 * setup lambdas, or write prefs so a restarted run loads adventurers already out, then check
 * output lines, AdventurerScript.adventurer_data and the prefs file. Adventurer states seen here
 * are 0 before they join, 1 at home, 2 while out and 3 after the soothsayer brings them back.
 * Peddler gifts are counted by comparing learned recipes and crystals against a count taken at
 * setup.
 */
using System.Text.RegularExpressions;

/// <summary>The tavern: adventurers join, set out, come home with finds; the master, the soothsayer and the peddler.</summary>
public class TavernTests : Play
{
    const string Open = "call ManagerScript.ButtonAdventurerPush";
    const string Dispatch = "click adventurer/select_adventurer_window/button_adventurer";

    /// <summary>
    /// Select and Map build click commands for an adventurer object and a map point by index.
    /// </summary>
    static string Select(int id) => "click adventurer/AdventurerMember/Adventurerobj" + id;

    static string Map(int area) => "click adventurer/select_adventurer_window/map_point_layer/map_point_" + area;

    static AdventurerScript.AdventurerData Adventurer(int id) => AdventurerScript.adventurer_data[id];

    /// <summary>A saved game in which Derrick is out in Novus Forest until that time.</summary>
    void SaveWithDerrickOut(DateTime gohome, params (string key, string type, string value)[] more)
    {
        SetPref(Prefs, "save", "int", "1");
        SetPref(Prefs, "setting_lang", "int", "1");
        SetPref(Prefs, "adventurer_data_state_0", "int", "2");
        SetPref(Prefs, "adventurer_data_nowarea_id_0", "int", "0");
        // The start is set 60 seconds before the return time and both use the current culture's
        // format.
        SetPref(Prefs, "adventurer_data_starttime_0", "string", gohome.AddSeconds(-60).ToString());
        SetPref(Prefs, "adventurer_data_gohometime_0", "string", gohome.ToString());
        foreach (var (key, type, value) in more) SetPref(Prefs, key, type, value);
    }

    [Fact]
    public void OpeningTheTavernShowsTheAdventurersWhoseFameIsReached()
    {
        // Fame 10 shows adventurers 0, 1 and 7; adventurer 2 stays at state 0.
        Run(() => ManagerScript.fame = 10, Open);

        var shown = Enumerable.Range(0, AdventurerScript.maxadventurer)
            .Where(i => Program.Find("adventurer/AdventurerMember/Adventurerobj" + i).activeInHierarchy);
        Assert.Equal(new[] { 0, 1, 7 }, shown);
        Assert.Equal(0, Adventurer(2).state);
    }

    [Fact]
    public void DispatchTakesThePriceAndShowsTheTimeToComeHome()
    {
        // Sending adventurer 1 to area 1 costs 50 of the 80 coins and sets state 2.
        var output = Run(() => { ManagerScript.fame = 10; ManagerScript.coin = 80; },
            Open, Select(1), Map(1), Dispatch,
            "show adventurer/AreaAdventurerParameter", "click adventurer/AreaAdventurerMember/Adventurerobj1",
            "show adventurer/select_area_adventurer");

        Assert.Equal(30, ManagerScript.coin);
        Assert.Equal(2, Adventurer(1).state);
        // The trip lasts 600 seconds; the lower bound of 595 allows for time spent in the run, and
        // the text may read 9 or 10 minutes.
        Assert.InRange((Adventurer(1).gohometime - DateTime.Now).TotalSeconds, 595, 600);
        Assert.Contains("adventurer/AreaAdventurerParameter/AdventurerParameter1/GohomeTime: " + Adventurer(1).gohometime.ToString("HH:mm:ss"), output);
        Assert.Contains("adventurer/select_area_adventurer/area_adventurer_map: Arche Lake", output);
        Assert.Matches(@"area_adventurer_time: (9|10)min \d+sec left\.", output);
    }

    [Fact]
    public void WithoutCoinEnoughTheDispatchButtonChangesNothing()
    {
        // 49 coins is one short of the 50 price: the button stays interactable, but clicking it
        // changes nothing and the window stays open.
        var output = Run(() => { ManagerScript.fame = 10; ManagerScript.coin = 49; },
            Open, Select(1), Map(1), "show adventurer/select_adventurer_window", Dispatch);

        Assert.Contains("adventurer/select_adventurer_window/button_adventurer [button]", output);
        Assert.DoesNotContain("not interactable", output);
        Assert.Equal(49, ManagerScript.coin);
        Assert.Equal(1, Adventurer(1).state);
        Assert.True(Program.Find("adventurer/select_adventurer_window").activeSelf);
    }

    [Fact]
    public void AnOverdueAdventurerHandsOverTheFindsAfterARestart()
    {
        // After the quit, the return time is rewritten to one minute ago, so the restarted game
        // treats adventurer 0 as back.
        Run(Open, Select(0), Map(0), Dispatch, "quit");
        SetPref(Prefs, "adventurer_data_gohometime_0", "string", DateTime.Now.AddMinutes(-1).ToString());

        var output = Run(Open, "click adventurer/AreaAdventurerMember/Adventurerobj0", "show adventurer/item_list_window",
            "click adventurer/item_list_window/button_itemget", "show adventurer/item_list_window");

        var finds = Adventurer(0).getitem;
        // Each find is counted in area_item_get_num[0], so the sum over all items equals the
        // number of finds, which is at least minareaitem + 1.
        Assert.True(finds.Count >= AdventurerScript.minareaitem + 1);
        Assert.Equal(finds.Count, Lines(output, "adventurer/item_list_window/getitem_list/").Length);
        Assert.Equal(finds.Count, ManagerScript.item_data.Sum(i => i.area_item_get_num[0]));
        // Of the two snapshots only the first has the take button; taking the finds returns the
        // adventurer to state 1.
        Assert.Single(Lines(output, "adventurer/item_list_window/button_itemget"));
        Assert.Equal(1, Adventurer(0).state);
        Assert.Contains("adventurer_receipt_count\tint\t1", File.ReadAllText(Prefs));
    }

    [Fact]
    public void TheMasterTellsATip()
    {
        var output = Run(Open, "click adventurer/master", "show adventurer/master_message_window");

        var tip = Assert.Single(Lines(output, "adventurer/master_message_window/message: "));
        // Line breaks in the message become spaces in the output line.
        Assert.Contains(AdventurerScript.master_message_data, m => m.view_flag && tip.EndsWith(m.message_en.Replace("\n", " ")));
        Assert.Equal(1, ManagerScript.adventurer_master_talk_count);
    }

    [Theory]
    [InlineData("button_soothsayer_pay", 40000, 10000)]
    [InlineData("button_soothsayer_show", 100, 100)]
    public void TheSoothsayerBringsEveryoneOutBackWithFinds(string button, int coin, int left)
    {
        // Paying costs 30000 of 40000 coins, while the show path costs nothing; either way
        // adventurer 0 returns at state 3 with finds and the message closes.
        Run(() => { ManagerScript.fame = 80; ManagerScript.coin = coin; },
            Open, Select(0), Map(0), Dispatch,
            "click adventurer/soothsayer", "click adventurer/soothsayer_message/" + button, "wait 0.1");

        Assert.Equal(left, ManagerScript.coin);
        Assert.Equal(3, Adventurer(0).state);
        Assert.NotEmpty(Adventurer(0).getitem);
        Assert.False(Program.Find("adventurer/soothsayer_message").activeSelf);
    }

    [Theory]
    [InlineData(2, false)]
    [InlineData(4, true)]
    public void TheSoothsayerOffersTheAdAgainThreeHoursAfterTheLast(int hoursAgo, bool offered)
    {
        // Derrick is due back in an hour, so someone is out; the pay button is always offered, and
        // the show button only when the last use is 4 hours back, not 2.
        SaveWithDerrickOut(DateTime.Now.AddHours(1), ("fame", "int", "80"),
            ("soothsayertime", "string", DateTime.Now.AddHours(-hoursAgo).ToString()));

        var output = Run(Open, "click adventurer/soothsayer", "show adventurer/soothsayer_message");

        Assert.Single(Lines(output, "adventurer/soothsayer_message/button_soothsayer_pay"));
        Assert.Equal(offered, Lines(output, "adventurer/soothsayer_message/button_soothsayer_show").Length == 1);
    }

    [Fact]
    public void WithNobodyOutTheSoothsayerSaysAllAreBack()
    {
        var output = Run(() => { ManagerScript.fame = 80; ManagerScript.coin = 40000; },
            Open, "click adventurer/soothsayer", "show adventurer/soothsayer_message");

        Assert.Contains("it looks like all the adventurers are already here.", output);
        // The prefix covers both the pay and the show buttons.
        Assert.Empty(Lines(output, "adventurer/soothsayer_message/button_soothsayer"));
    }

    /// <summary>What the peddler has given: recipes learned beyond those known at the start, and crystals by threes.</summary>
    static int Gifts(int known) => ManagerScript.item_data.Count(i => i.recipe) - known + ManagerScript.item_data[12].num / 3;

    static int Known() => ManagerScript.item_data.Count(i => i.recipe);

    [Fact]
    public void ThePeddlersRewardSurvivesARestartAndIsGivenOnce()
    {
        // The first run opens the peddler and shows its reward button.
        var first = Run(Open, "click adventurer/adger/button_adger_show", "show adventurer/adger");
        Assert.Single(Lines(first, "adventurer/adger/button_adger_itemget"));

        int known = 0;
        // known is taken in setup, before any gift; calling AdgerItemGet a second time adds
        // nothing, so exactly one gift is counted and adger_ad_rewarded is cleared.
        var output = Run(() => known = Known(), "show adventurer/adger", "click adventurer/adger/button_adger_itemget",
            "show adventurer/adger", "call AdgerScript.AdgerItemGet", "click adventurer/adger/button_close", "show adventurer/adger");

        Assert.Single(Lines(output, "adventurer/adger/button_adger_itemget"));
        Assert.Matches("adger_item_message: (You got 3 Crystal|You learned the recipe for .+)\\.", Assert.Single(Lines(output, "adventurer/adger/adger_item_message")));
        Assert.Equal(2, Lines(output, "adventurer/adger/adger_message").Length);
        Assert.Equal(1, Gifts(known));
        Assert.False(ManagerScript.adger_ad_rewarded);

        // A later run no longer shows the peddler at all.
        var later = Run(Open, "show adventurer/adger");
        Assert.Empty(Lines(later, "adventurer/adger"));
    }

    [Fact]
    public void LeavingTheTavernTakesThePeddlersReward()
    {
        int known = 0;
        // Going home while the peddler's reward is pending still grants exactly one gift.
        Run(() => known = Known(), Open, "click adventurer/adger/button_adger_show", "wait 0.1", "call ManagerScript.ButtonHomePush");

        Assert.Equal(1, Gifts(known));
        Assert.False(ManagerScript.adger_ad_rewarded);
    }
}
