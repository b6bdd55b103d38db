/*
 * Checks the room screen's furniture purchases and what they change elsewhere: the home counters,
 * studio buttons, music settings, awards graphs and both ledgers. Each test builds a command list
 * in which Buy opens the room and clicks buy buttons in the order given. Setup supplies enough
 * coin, and sales or gather counts, before Program.Run starts. The output is usually cut into the
 * part printed before the purchases and the part after them, so the same screen can be compared in
 * both states.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>The room's furniture and its effects, the awards, the sales ledger and the gather ledger.</summary>
public class RoomTests : Play
{
    /// <summary>
    /// Path prefix of the furniture rows. Row N is room_itemN, and its buy button is a child of the
    /// row.
    /// </summary>
    const string Rows = "room/room_item_list_content/";

    static bool Shown(string path) => Program.Find(path).activeInHierarchy;

    /// <summary>
    /// The order of items matters: a piece such as 2 only becomes buyable after 0 has been bought,
    /// so a later click depends on the earlier ones.
    /// </summary>
    static void Buy(List<string> commands, params int[] items)
    {
        commands.Add("call ManagerScript.ButtonRoomPush");
        foreach (var i in items) commands.Add("click " + Rows + "room_item" + i + "/buy_button");
    }

    [Fact]
    public void BuyingFurnitureTakesCoinShowsThePieceAndUnlocksOthers()
    {
        // Item 1's buy button is clicked while still locked. The engine then reports "not
        // interactable: " in the output, which marks where the first show ends.
        var output = Run(() => ManagerScript.coin = 1000,
            "call ManagerScript.ButtonRoomPush", "show room",
            "click " + Rows + "room_item1/buy_button",
            "click " + Rows + "room_item0/buy_button", "show room");

        // The show line of a locked button reads "[button, not interactable]", with no colon after
        // it. So the first "not interactable: " is the rejected click, and everything before it is
        // the first show.
        var before = output.Substring(0, output.IndexOf("not interactable: "));
        Assert.Contains(Rows + "room_item0/price: 500", before);
        Assert.Contains(Rows + "room_item0/buy_button [button]", before);
        Assert.Contains(Rows + "room_item1/buy_button [button, not interactable]", before);
        Assert.DoesNotContain(Rows + "room_item2/", before);

        // Buying piece 0 takes its price of 500 from 1000 coins. It reveals the floor and hides
        // the hole, drops the price line, makes piece 2 buyable and lists piece 3 disabled. Piece
        // 8 stays unlisted.
        var after = output.Substring(output.IndexOf("not interactable: "));
        Assert.Equal(500, ManagerScript.coin);
        Assert.True(Shown("room/room_item_parent/floor"));
        Assert.False(Program.Find("room/room_item_parent/floor_hole").activeSelf);
        Assert.DoesNotContain(Rows + "room_item0/price", after);
        Assert.Contains(Rows + "room_item2/buy_button [button]", after);
        Assert.Contains(Rows + "room_item3/buy_button [button, not interactable]", after);
        Assert.DoesNotContain(Rows + "room_item8/", after);
    }

    [Fact]
    public void RestartRestoresTheRoom()
    {
        var commands = new List<string>();
        Buy(commands, 0, 2, 19);
        // Pieces 0, 2 and 19 cost 4800 in all, leaving 200 of the 5000 coins. The second Run
        // starts from initial statics, so these values can only come from the save file.
        Run(() => ManagerScript.coin = 5000, commands.ToArray());

        var output = Run("call ManagerScript.ButtonRoomPush", "show room");

        Assert.Equal(200, ManagerScript.coin);
        Assert.True(Program.Find("room/room_item_parent/floor").activeSelf);
        Assert.True(Program.Find("room/room_item_parent/bed").activeSelf);
        Assert.False(Program.Find("room/room_item_parent/cheapbed").activeSelf);
        Assert.False(Program.Find("room/room_item_parent/floor_hole").activeSelf);
        Assert.True(Program.Find("room/room_item_parent/wall_old").activeSelf);
        Assert.DoesNotContain(Rows + "room_item19/price", output);
    }

    [Fact]
    public void FurnitureEffectsFollowOnOtherScreens()
    {
        var commands = new List<string>();
        Buy(commands, 0, 2);
        commands.AddRange(new[] { "call ManagerScript.ButtonHomePush", "show today_coin_obj", "show today_num_obj" });
        Buy(commands, 19, 3, 5);
        commands.AddRange(new[] { "call ManagerScript.ButtonHomePush", "show today_num_obj",
            "call ManagerScript.ButtonStudioPush", "click apple jam", "call ManagerScript.ButtonSettingPush" });

        // Coin covers all five pieces. Items 4 and 6 are stocked so that the studio screen has the
        // ingredients for the apple jam recipe.
        var output = Run(() =>
        {
            ManagerScript.coin = 100000;
            ManagerScript.item_data[4].num = 5;
            ManagerScript.item_data[6].num = 5;
        }, commands.ToArray());

        // Today's counters are shown after pieces 0 and 2. Asserting a single matching line for
        // today_num_obj means the second show, after pieces 19, 3 and 5, no longer prints that
        // text.
        Assert.Single(output.Split('\n'), l => l.Contains("today_coin_obj: Today's sales : 0"));
        Assert.Single(output.Split('\n'), l => l.Contains("today_num_obj: Number of items sold today : 0"));
        Assert.True(Program.Find("button_min").activeSelf && Program.Find("button_max").activeSelf);
        Assert.True(Shown("setting_music_button_advanced_p"));
        Assert.False(Shown("setting_music_button_basic"));
    }

    [Fact]
    public void AwardsShowTitlesAndWithTheClockTheNextRank()
    {
        var commands = new List<string> { "call ManagerScript.ButtonAwardsPush", "show awards" };
        Buy(commands, 0, 4);
        commands.AddRange(new[] { "call ManagerScript.ButtonAwardsPush", "show awards" });

        // Sales counts feed the awards graphs. Items 9 and 120 together have 100 + 50 = 150 sold,
        // which the first graph shows out of 300.
        var output = Run(() =>
        {
            ManagerScript.coin = 2500;
            ManagerScript.item_data[9].total_sell_num = 100;
            ManagerScript.item_data[120].total_sell_num = 50;
            ManagerScript.item_data[28].total_sell_num = 3000;
        }, commands.ToArray());

        // The list lines come before the title line in show output, so the text up to the first
        // title holds the first show: twelve award rows and no Graph lines before any furniture is
        // bought.
        var first = output.Substring(0, output.IndexOf("awards/awards_title"));
        Assert.Equal(12, Lines(first, "awards/awards_list/Awards").Length);
        Assert.Contains("Awards0/Text: Popular liquor shop", first);
        Assert.Contains("Awards1/Text: sword shop", first);
        Assert.Contains("Awards2/Text: The best drugstore in the world", first);
        Assert.DoesNotContain("Graph", first);
        Assert.Contains("Awards0/Graph/graphnum: 150 / 300", output);
        Assert.Contains("Awards1/Graph/graphnum: 0 / 30", output);
        // The third award shows the bare count, 3000, with no "/ total" part.
        Assert.Contains("Awards2/Graph/graphnum: 3000", output);
    }

    [Fact]
    public void SalesLedgerListsItemsSoldAndWithTheBookshelfTheirPrices()
    {
        var commands = new List<string> { "call ManagerScript.ButtonHomeLedgerPush", "show home_ledger" };
        Buy(commands, 0, 11);
        commands.AddRange(new[] { "call ManagerScript.ButtonHomeLedgerPush", "show home_ledger" });

        // Only item 9 has sales, so before the bookshelf the ledger holds exactly one group
        // heading and one row.
        var output = Run(() =>
        {
            ManagerScript.coin = 3500;
            ManagerScript.item_data[9].total_sell_num = 7;
        }, commands.ToArray());

        var first = output.Substring(0, output.IndexOf("home_ledger/home_ledger_title"));
        // The row's name (ItemN) is taken from the output rather than fixed, since only its name,
        // Wine, and its total are checked.
        var row = Lines(first, "home_ledger/item_list_content/Item")[0];
        var item = row.Substring(0, row.IndexOf("/name"));
        Assert.Equal(new[] { "home_ledger/item_list_content/Group5/GroupName: Liquor", item + "/name: Wine", item + "/total_num: 7" },
            Lines(first, "home_ledger/item_list_content/"));
        // The price line appears only after piece 11 is bought and the ledger is shown again.
        Assert.Contains(item + "/price: 180", output);
    }

    [Fact]
    public void GatherLedgerListsGatheredMaterialsAndWithThePaintEachAreasShare()
    {
        var commands = new List<string> { "call ManagerScript.ButtonAdventurerLedgerPush", "show adventurer_ledger" };
        Buy(commands, 0, 12);
        commands.AddRange(new[] { "call ManagerScript.ButtonAdventurerLedgerPush", "show adventurer_ledger" });

        // Herb (item 1) has 10 gathered, 7 in area 0 and 3 in area 1. Item 12 has 5, with 3 in
        // area 5. Items 23 and 0 also have counts, yet the ledger lists neither, so only rows
        // Item0 (herb) and Item22 (Crystal) appear.
        var output = Run(() =>
        {
            ManagerScript.coin = 1500;
            ManagerScript.item_data[1].total_get_num = 10;
            ManagerScript.item_data[1].area_item_get_num[0] = 7;
            ManagerScript.item_data[1].area_item_get_num[1] = 3;
            ManagerScript.item_data[12].total_get_num = 5;
            ManagerScript.item_data[12].area_item_get_num[5] = 3;
            ManagerScript.item_data[23].total_get_num = 4;
            ManagerScript.item_data[0].total_get_num = 2;
        }, commands.ToArray());

        var first = output.Substring(0, output.IndexOf("adventurer_ledger/adventurer_ledger_title"));
        Assert.Equal(new[]
        {
            "adventurer_ledger/item_list_content/Group1/GroupName: Material",
            "adventurer_ledger/item_list_content/Item0/name: Herb", "adventurer_ledger/item_list_content/Item0/total_num: 10",
            "adventurer_ledger/item_list_content/Item22/name: Crystal", "adventurer_ledger/item_list_content/Item22/total_num: 5",
        }, Lines(first, "adventurer_ledger/item_list_content/"));
        Assert.DoesNotContain("graph_sample", first);
        // The area labels under graph_sample show up only after piece 12 is bought.
        Assert.Contains("adventurer_ledger/graph_sample/adventurer_ledger_sample5: Mountain Fare", output);

        // Each bar's width is its area's share of a 240-wide graph: herb's 7 of 10 gives 168 and
        // its 3 of 10 gives 72, starting at x 168. Area 2, with nothing, sits at 240 with width 0.
        // Crystal's 3 of 5 gives 144 from x 0.
        var bars = new[] { ("Item0", 0, 0f, 168f), ("Item0", 1, 168f, 72f), ("Item0", 2, 240f, 0f), ("Item22", 5, 0f, 144f) };
        foreach (var (row, area, x, width) in bars)
        {
            var bar = Program.Find("adventurer_ledger/item_list_content/" + row + "/graph/area" + area).GetComponent<RectTransform>();
            Assert.True(bar.gameObject.activeInHierarchy);
            Assert.Equal(x, bar.anchoredPosition.x, 3);
            Assert.Equal(width, bar.sizeDelta.x, 3);
        }
    }
}
