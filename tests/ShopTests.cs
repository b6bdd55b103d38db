/*
 * Drives the home shop through scripted runs of clicks, waits and shows, then checks the text
 * output, the static ManagerScript and HomeScript fields, and the scene objects. Each test either
 * sets statics in a setup lambda before its commands or writes prefs first so that the run loads a
 * save. A run's output is a set of "path: text" lines, and Lines picks out those with a given
 * prefix. The stocking checks pair item id 1 with herb and id 6 with apple.
 */
using System.Globalization;
using UnityEngine;

/// <summary>The shop: counters, put all, extension, customers, and sales while away.</summary>
public class ShopTests : Play
{
    /// <summary>
    /// Prefix of the put-all list entries; a click on this prefix plus an item name toggles that
    /// item in the list.
    /// </summary>
    const string PutAllList = "home/item_put_all_list_window/item_put_all_list/item_put_all_list_content/";

    /// <summary>
    /// Looks up the HomeScript on the home object each time it is read, so it reflects the scene of
    /// the latest run.
    /// </summary>
    static HomeScript Home => Program.Find("home").GetComponent<HomeScript>();

    /// <summary>
    /// Pads the counter number to two digits, so 0 gives Counter00 and 5 gives Counter05, and
    /// returns the Item holder whose children are the goods placed there.
    /// </summary>
    static Transform Item(int counter) => Program.Find("home/Counters/Counter" + counter.ToString("00") + "/Item").transform;

    /// <summary>
    /// Formats now plus the given hours with the invariant culture, so negative hours give a past
    /// stamp for the string prefs.
    /// </summary>
    static string Time(double hours) => DateTime.Now.AddHours(hours).ToString(CultureInfo.InvariantCulture);

    /// <summary>A save that opens on home: a resume within the last three minutes.</summary>
    void Save(params (string key, int value)[] ints)
    {
        SetPref(Prefs, "save", "int", "1");
        SetPref(Prefs, "ResumeTime", "string", Time(0));
        // Each extra pair is stored as an int pref, which lets callers seed counter, item and
        // extension values by key.
        foreach (var (key, value) in ints) SetPref(Prefs, key, "int", value.ToString());
    }

    [Fact]
    public void StockReplaceAndEmptyACounter()
    {
        // Stocks Counter00 with herb, reopens it, snapshots the list and swaps in apple; the
        // snapshot is taken while herb is still on the counter.
        var output = Run("click Counter00", "click herb", "click button_itemset",
            "click Counter00", "show home/item_list_window", "click apple", "click button_itemset");

        // Herb starts at 3, so one on the counter leaves 2 in the list; the swap returns it,
        // giving the 3 below, while apple goes from 1 to 0.
        Assert.Contains("home/item_list_window/item_list/item_list_content/herb/num_frame/num: 2", output);
        Assert.Contains("home/item_list_window/item_list/item_list_content/item_remove [button]", output);
        Assert.DoesNotContain("button_put_all", output);
        // Only one child stays under the counter, so the replaced herb object is removed rather
        // than stacked.
        Assert.Equal(new[] { "apple" }, Item(0).children.Select(c => c.gameObject.name));
        Assert.Equal(3, ManagerScript.item_data[1].num);
        Assert.Equal(0, ManagerScript.item_data[6].num);

        // Removing the apple returns it to stock and sets the counter's item_id to -1, the empty
        // marker.
        Run("call ManagerScript.ButtonHomePush", "click Counter00", "click item_remove");

        Assert.Equal(1, ManagerScript.item_data[6].num);
        Assert.Equal(-1, HomeScript.counter_data[0].item_id);
        Assert.Empty(Item(0).children);
    }

    [Fact]
    public void PutAllFillsEveryEmptyCounterWithUnlockedItems()
    {
        // The window is opened, shown and closed once, then reopened; herb is toggled once and
        // apple twice, so only herb ends unlocked.
        var output = Run(() => HomeScript.extension_lv = 1,
            "click button_put_all", "show home/item_put_all_list_window", "click button_close",
            "click button_put_all", "click " + PutAllList + "herb",
            "click " + PutAllList + "apple", "click " + PutAllList + "apple", "click item_put_all_list_button");

        // This snapshot was taken before any item was picked, when the confirm button is not
        // interactable.
        Assert.Contains("home/item_put_all_list_window/item_put_all_list_button [button, not interactable]", output);
        Assert.False(ManagerScript.item_data[1].sale_lock_flag);
        Assert.True(ManagerScript.item_data[6].sale_lock_flag);
        // Three herbs fill Counter00 to Counter02, which uses the whole stock of 3 and leaves item
        // 1 at 0.
        for (int i = 0; i < 3; i++)
            Assert.Equal("herb", Item(i).GetChild(0).gameObject.name);
        Assert.Equal(0, ManagerScript.item_data[1].num);
        Assert.False(Program.Find("home/item_put_all_list_window").activeSelf);
    }

    [Fact]
    public void ExtendTheShopWithACounterThenAFloor()
    {
        // 10999 coins cover the counter price of 500 and the floor price of 10000, leaving 499;
        // counters 3 and 4 are set to state 1 beforehand.
        var output = Run(() =>
            {
                ManagerScript.coin = 10999;
                ManagerScript.fame = 11;
                HomeScript.counter_data[3].state = 1;
                HomeScript.counter_data[4].state = 1;
            },
            "wait 1", "click button_counter", "show home/extension_dialog", "click button_close",
            "click button_counter", "click button_extension_ok",
            "click button_extension", "show home/extension_dialog", "click button_extension_ok",
            "click button_counter", "show home/extension_dialog");

        // Three dialogs are shown: the counter at 500, the floor at 10000, then the counter again
        // after both buys, when only 499 coins remain and its OK is the single one not
        // interactable.
        Assert.Contains("home/extension_dialog/extension_price: 500", output);
        Assert.Contains("home/extension_dialog/extension_price: 10000", output);
        Assert.Equal(2, Lines(output, "home/extension_dialog/button_extension_ok [button]").Length);
        Assert.Single(Lines(output, "home/extension_dialog/button_extension_ok [button, not interactable]"));

        output = Run("show hud", "call ManagerScript.ButtonHomePush");

        // Fame goes from 11 to 111, so the two extensions add 100 between them.
        Assert.Contains("hud/text_coin: 499", output);
        Assert.Contains("hud/text_fame: 111", output);
        Assert.Equal(1, HomeScript.extension_lv);
        Assert.True(Program.Find("home/Counters/Counter05").activeSelf);
        Assert.False(Program.Find("home/Counters/Counter06").activeSelf);
        Assert.True(Program.Find("home/customer_p/extension_lv1").activeSelf);
    }

    [Theory]
    [InlineData(false, 10)]
    [InlineData(true, 0)]
    public void CustomersBuyFromStockedCounters(bool selected, int coin)
    {
        // Room item 19 turns on both today lines; the empty command leaves the counter unselected,
        // while a second click on Counter00 keeps it selected through 40 seconds of customers.
        var output = Run(() => ManagerScript.room_item_data[19].state = 1,
            "click Counter00", "click herb", "click button_itemset", selected ? "click Counter00" : "",
            "wait 40", "show");

        // One herb sold gives 10 coins and 1 fame (coin / 10); with the counter selected nothing
        // sells, both read 0 and item 1 stays on it.
        Assert.Contains("hud/text_coin: " + coin, output);
        Assert.Contains("hud/text_fame: " + coin / 10, output);
        Assert.Contains("home/today_coin_obj: Today's sales : " + coin, output);
        Assert.Contains("home/today_num_obj: Number of items sold today : " + coin / 10, output);
        Assert.Equal(selected ? 1 : -1, HomeScript.counter_data[0].item_id);
        Assert.NotEmpty(Program.Find("home/customer_group").transform.children);
    }

    [Theory]
    [InlineData(-20, 20)]
    [InlineData(1, 0)]
    public void SalesWhileAwayOnRestart(double lastTime, int coin)
    {
        // Counter 0 holds herb (id 1) and counter 1 apple (id 6), both at state 2.
        Save(("counter_data_state_0", 2), ("counter_data_item_id_0", 1), ("counter_data_state_1", 2), ("counter_data_item_id_1", 6));
        // A LastTime 20 hours back yields one sale of each for 20 coins; one an hour ahead yields
        // none.
        SetPref(Prefs, "LastTime", "string", Time(lastTime));

        var output = Run("show", "click button_ok", "show home");

        Assert.Contains("hud/text_coin: " + coin, output);
        var window = Program.Find("home/item_returnsleep_list_window");
        // Only a run with sales shows the away-sales window, so its OK button appears once in the
        // output or not at all, and after the click the window is inactive.
        Assert.Equal(coin > 0 ? 1 : 0, Lines(output, "home/item_returnsleep_list_window/button_ok").Length);
        Assert.False(window.activeSelf);
        // The sold goods are listed in counter order: herb from counter 0, then apple.
        if (coin > 0)
            Assert.Equal(new[] { "herb", "apple" }, window.transform.Find("item").children.Select(c => c.gameObject.name));
    }

    [Fact]
    public void SalesWhileAwayOnResume()
    {
        // The run ends paused; LastTime is pushed 20 hours back, and broadcasting
        // OnApplicationPause false resumes, which sells the one herb for 10 coins, empties the
        // counter and lists one entry.
        Run("click Counter00", "click herb", "click button_itemset", "pause");
        PlayerPrefs.SetString("LastTime", Time(-20));

        Engine.Broadcast("OnApplicationPause", false);

        Assert.Empty(Engine.Errors);
        Assert.Equal(10, ManagerScript.coin);
        Assert.Equal(-1, HomeScript.counter_data[0].item_id);
        Assert.Single(Program.Find("home/item_returnsleep_list_window/item").transform.children);
    }

    [Fact]
    public void MimiPromptsWhenEveryCounterIsEmpty()
    {
        // The first home snapshot has herb stocked and no prompt; after removing it every counter
        // is empty, so the prompt appears exactly once.
        var output = Run(() => ManagerScript.fame = 1,
            "click Counter00", "click herb", "click button_itemset", "show home",
            "click Counter00", "click item_remove", "show home");

        var prompts = Lines(output, "home/message_mimi_induce/message");
        Assert.Single(prompts);
        Assert.StartsWith("home/message_mimi_induce/message: Meow! Looks like we sold out", prompts[0]);
    }

    [Theory]
    [InlineData(0, false, false)]
    [InlineData(2, true, false)]
    [InlineData(19, true, true)]
    public void TodaysSalesShowWithRoomItem2Or19(int roomItem, bool coin, bool num)
    {
        // Room item 2 shows only today's sales, 19 shows both lines, and 0 sets no room item and
        // shows neither.
        var output = Run(() => { if (roomItem > 0) ManagerScript.room_item_data[roomItem].state = 1; }, "show home");

        Assert.Equal(coin, output.Contains("home/today_coin_obj: Today's sales : 0"));
        Assert.Equal(num, output.Contains("home/today_num_obj: Number of items sold today : 0"));
    }

    [Fact]
    public void PutAllAfterRestartDeselectsTheCounterItFills()
    {
        // Counter 1 is saved at state 3 with herb unlocked (flag 0); put-all fills it with herb
        // and moves it to state 2.
        Save(("extension_lv", 1), ("counter_data_state_1", 3), ("item_data_sale_lock_flag_1", 0));

        Run("click button_put_all", "click item_put_all_list_button");

        // With extension_lv 1 loaded, all maxcounter counters exist as children of Counters.
        Assert.Equal(HomeScript.maxcounter, Program.Find("home/Counters").transform.children.Count);
        Assert.Equal(1, HomeScript.counter_data[1].item_id);
        Assert.Equal(2, HomeScript.counter_data[1].state);
    }

    [Fact]
    public void OrderTimeSurvivesRestart()
    {
        Save();
        // The stored string is read back with the month before the day, as the expected DateTime
        // shows.
        SetPref(Prefs, "ordertime", "string", "01/02/2020 03:04:05");

        Run("wait 1");

        Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), Home.ordertime);
    }
}
