/*
 * Drives the game's order screens through Play.Run command scripts, then checks the printed show
 * output together with the game's static order, item, coin and fame fields. Tests that cover a
 * restart call Run twice against the same per-test PlayerPrefs file, the first run ending in quit.
 * Between the two runs, SetPref appends entries that change a saved value such as an item count or
 * a deadline. The fame set in setup decides which tasks, tabs and special customers come up.
 */
using UnityEngine;

/// <summary>Orders: the order screen and its tabs, tutorial tasks, timed deliveries, special orders.</summary>
public class OrderTests : Play
{
    /// <summary>
    /// Path prefixes of the rows in the normal and special order lists. Every row line of show
    /// output begins with one of them, and the Substring arithmetic in TabsUnlockingRevealTasks
    /// relies on that.
    /// </summary>
    const string Normal = "order/normal_order/order_list/normal_order_list_content/";
    const string Special = "order/special_order/specialorder_list/special_order_list_content/";

    /// <summary>
    /// Uses activeInHierarchy, so a child counts as hidden whenever any parent screen is closed,
    /// whatever its own flag says.
    /// </summary>
    static bool Shown(string path) => Program.Find(path).activeInHierarchy;
    static Vector2 Size(string row) => Program.Find(Special + row).GetComponent<RectTransform>().sizeDelta;

    /// <summary>Only this item is in stock, so OrderAdd can ask for nothing else.</summary>
    static void Only(int item, int num)
    {
        // Runs as setup after Play.Run has restored the initial tables, so the zeroing always
        // works on a fresh item array.
        for (int i = 0; i < ManagerScript.item_data.Length; i++) ManagerScript.item_data[i].num = 0;
        ManagerScript.item_data[item].num = num;
    }

    [Fact]
    public void OrderScreenOpensSwitchesTabsAndCloses()
    {
        // Fame 600 is enough for the special tab to list its first customer. The opening wait lets
        // the game settle for a second before any click.
        var output = Run(() => ManagerScript.fame = 600,
            "wait 1", "click main_button/button_order", "show order",
            "click order/button_special", "show order", "click order/button_nomal", "show order/normal_order",
            "click main_button/button_home");

        // Every show of the whole order screen prints an order/text_remuneration line. Splitting
        // on it therefore leaves shows[0] ending inside the first show and shows[1] running into
        // the special tab's show. shows[2] holds what follows, including the normal-tab show.
        var shows = output.Split("order/text_remuneration");
        Assert.Contains(Normal + "Order0/Text: Put items on your counter. ", shows[0]);
        Assert.DoesNotContain(Special, shows[0]);
        Assert.Contains(Special + "Customer0/CustomerName: Adventurer Derrick", shows[1]);
        Assert.DoesNotContain(Normal, shows[1]);
        Assert.Contains(Normal + "Order0/Text", shows[2]);
        Assert.False(Shown("order"));
        Assert.False(Shown("specialorder_message"));
        Assert.False(Shown("main_button/button_order/order_attention"));
        // These use activeSelf because the order screen is closed by now. activeInHierarchy would
        // be false whether or not the badges were cleared.
        Assert.False(Program.Find("order/button_nomal/button_nomal_attention").activeSelf);
        Assert.False(Program.Find("order/button_special/button_special_attention").activeSelf);
    }

    [Fact]
    public void TutorialTaskCompletesAndPaysItsReward()
    {
        // Calling ItemSet with 0 and 1 is what fills tutorial task 0 here. The reward button is
        // listed as an active button, and one click pays 10 coins, ends the task and hides the
        // button.
        var output = Run("call HomeScript.ItemSet 0 1", "click main_button/button_order", "show order/normal_order",
            "click " + Normal + "Order0/reward_button");

        Assert.Contains(Normal + "Order0/reward_button [button]", output);
        Assert.Equal(10, ManagerScript.coin);
        Assert.True(OrderScript.order_data[0].end_flag);
        Assert.False(Shown(Normal + "Order0/reward_button"));
    }

    [Theory]
    [InlineData(0, new[] { 0, 1, 2 }, "")]
    [InlineData(5, new[] { 0, 1, 2, 3, 4, 9, 10, 11 }, "adventurer")]
    [InlineData(10, new[] { 0, 1, 2, 3, 4, 5, 6, 7, 9, 10, 11 }, "adventurer,studio")]
    [InlineData(11, new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 }, "adventurer,studio,room")]
    public void TabsUnlockingRevealTasks(int fame, int[] shown, string open)
    {
        var output = Run(() => ManagerScript.fame = fame, "wait 1", "call ManagerScript.ButtonOrderPush", "show order/normal_order");

        // For a line such as Normal + "Order12/Text: ...", skipping Normal.Length + 5 characters
        // passes "Order" and leaves "12/Text: ...", whose first part before the slash is 12. The
        // rows are sorted because the output order of rows is not what is compared.
        var rows = Lines(output, Normal).Where(l => l.Contains("/Text: ")).Select(l => int.Parse(l.Substring(Normal.Length + 5).Split('/')[0]));
        Assert.Equal(shown, rows.OrderBy(i => i));
        // A locked tab button is still listed but is not interactable. So the joined names give,
        // for example, "adventurer,studio" at fame 10.
        var tabs = new[] { "adventurer", "studio", "room" }.Where(t => Program.Find("main_button/button_" + t).GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.Equal(open, string.Join(",", tabs));
    }

    [Fact]
    public void TimedDeliveryShowsFromTheShopAndPaysOnDelivery()
    {
        // With herb (item 1) as the only stock, OrderAdd can only ask for herb. The timed delivery
        // then appears as row Order15.
        var output = Run(() => Only(1, 1), "call OrderScript.OrderAdd", "show order_message",
            "click main_button/button_order", "show order/normal_order", "click " + Normal + "Order15/delivery_button",
            "show order_message");

        // The deadline hour depends on the clock when the test runs, so it is matched as two
        // digits. A deadline past midnight reads "tomorrow's" rather than "today's".
        Assert.Matches(@"order_message/order_message_text: Would you be a dear and sell some Herb for me\? I'll need it all sold by \d\d:00", output);
        Assert.Matches(Normal + @"Order15/Text: Deliver Herb by (today's |tomorrow's )\d\d:00\.", output);
        Assert.Contains(Normal + "Order15/text_coin: 20", output);
        Assert.Contains("order_message/order_message_text: Thank you, You've been very helpful.", output);
        Assert.Equal(20, ManagerScript.coin);
        Assert.Equal(1, ManagerScript.fame);
        Assert.Equal(0, ManagerScript.item_data[1].num);
    }

    [Fact]
    public void DeliverySurvivesRestartUntilItsDeadline()
    {
        // The first run only creates the delivery and quits. The second run must then read it back
        // from the save file.
        Run(() => Only(1, 1), "call OrderScript.OrderAdd", "quit");

        // Appends a saved herb count of 0, so on restart the delivery cannot be met. The row still
        // shows, with its check box in place of the delivery button.
        SetPref(Prefs, "item_data_num_1", "int", "0");
        var output = Run("call ManagerScript.ButtonOrderPush", "show order/normal_order");
        Assert.Matches(Normal + @"Order15/Text: Deliver Herb by (today's |tomorrow's )\d\d:00\.", output);
        Assert.True(OrderScript.order_data[15].delivery_date_now > DateTime.Now);
        Assert.False(Shown(Normal + "Order15/delivery_button"));
        Assert.True(Shown(Normal + "Order15/check_box"));

        // Moves the saved deadline a minute into the past. It is formatted with the invariant
        // culture that Play sets for the test, and once it has passed, the restart drops row 15
        // and clears its view flag.
        SetPref(Prefs, "order_data_delivery_date_now_15", "string", DateTime.Now.AddMinutes(-1).ToString());
        output = Run("call ManagerScript.ButtonOrderPush", "show order/normal_order");
        Assert.DoesNotContain(Normal + "Order15", output);
        Assert.False(OrderScript.order_data[15].view_flag);
    }

    [Fact]
    public void SpecialOrderShowsItsCustomerAndPaysOnDelivery()
    {
        // Fame 600 brings the first special customer, whose order asks for 3 of item 28
        // (Ointment). Three in stock lets the single delivery click succeed.
        var output = Run(() => { ManagerScript.fame = 600; ManagerScript.item_data[28].num = 3; },
            "wait 1", "show specialorder_message", "click main_button/button_order", "click order/button_special",
            "show order/special_order", "click " + Special + "Order0_0/delivery_button", "show specialorder_message");

        Assert.Contains("specialorder_message/specialorder_message_text: I'm looking for 3 Ointment.", output);
        Assert.Contains(Special + "Customer0/CustomerName: Adventurer Derrick", output);
        Assert.Contains(Special + "Order0_0/Text: Deliver 3 Ointment", output);
        Assert.Contains(Special + "Customer1/CustomerName: ????", output);
        // The second customer is still locked and shown as "????", yet its row keeps the same size
        // as the unlocked one.
        Assert.Equal(Size("Customer0"), Size("Customer1"));
        Assert.Contains("specialorder_message/specialorder_message_text: Thanks!", output);
        Assert.Equal(540, ManagerScript.coin);
        // The delivery adds 540 coins and 10 fame: 600 + 10 = 610.
        Assert.Equal(610, ManagerScript.fame);
        Assert.Equal(0, ManagerScript.item_data[28].num);
        Assert.True(OrderScript.specialorder_data[0].end_flag);
    }

    [Fact]
    public void SpecialOrderSurvivesRestart()
    {
        // Fame is set only in this first run; the second run sees the special order only if it was
        // saved.
        Run(() => ManagerScript.fame = 600, "wait 1", "quit");

        var output = Run("call ManagerScript.ButtonOrderPush", "click order/button_special", "show order/special_order", "show specialorder_message");
        Assert.Contains(Special + "Order0_0/Text: Deliver 3 Ointment", output);
        Assert.Contains("specialorder_message/specialorder_message_text: I'm looking for 3 Ointment.", output);
        // The second customer stays hidden after the restart, just as it is in a single run.
        Assert.False(OrderScript.specialorder_data[1].view_flag);
    }
}
