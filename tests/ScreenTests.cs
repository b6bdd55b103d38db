/*
 * Covers the screens as a whole: which screen is visible after each main call, the ad banner and
 * the tab marker, settings and language, and the resume screen with its timing. It also checks the
 * back key, window close buttons, the HUD flashes, and that saved data survives a restart. Most
 * tests pass commands through Play.Run and then read scene objects found by path. Several tests
 * write PlayerPrefs entries with SetPref before a run to control start-up, such as the resume time
 * or the language. PauseSaves calls Program.Run directly with a custom reader, so it can copy the
 * save file at the moment input runs out.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>Screens and settings: tabs, settings, language, the resume screen, save and restore, the back key, the HUD.</summary>
public class ScreenTests : Play
{
    /// <summary>
    /// Order matters: Shown lists the visible screens in this order, so a single visible screen
    /// yields just its name.
    /// </summary>
    static readonly string[] Screens = { "home", "studio", "adventurer", "order", "room", "setting", "resume",
        "home_ledger", "studio_ledger", "adventurer_ledger", "awards" };

    static GameObject Obj(string path) => Program.Find(path);
    static T Manager<T>() where T : Component => Obj("ManagerObject").GetComponent<T>();
    static string Text(string path) => Obj(path).GetComponent<Text>().text;
    static string Shown() => string.Join(",", Screens.Where(s => Obj(s).activeInHierarchy));
    /// <summary>
    /// The timestamp is formatted with the invariant culture that Play sets, so it matches what the
    /// other date strings in these tests produce.
    /// </summary>
    static string Ago(double minutes) => DateTime.Now.AddMinutes(-minutes).ToString();

    [Theory]
    [InlineData("ButtonHomePush", "home", -256, "")]
    [InlineData("ButtonStudioPush", "studio", -128, "")]
    [InlineData("ButtonAdventurerPush", "adventurer", 0, "")]
    [InlineData("ButtonOrderPush", "order", 128, "")]
    [InlineData("ButtonRoomPush", "room", 256, "")]
    [InlineData("ButtonSettingPush", "setting", null, "rectangle")]
    [InlineData("ButtonHomeLedgerPush", "home_ledger", null, "bottom")]
    [InlineData("ButtonStudioLedgerPush", "studio_ledger", null, "bottom")]
    [InlineData("ButtonAdventurerLedgerPush", "adventurer_ledger", null, "bottom")]
    [InlineData("ButtonAwardsPush", "awards", null, "bottom")]
    public void EachScreenShowsAloneWithItsBanner(string push, string screen, int? select, string banner)
    {
        // The test first opens a different screen, so the push is a switch away from another
        // screen, not a start from home. The settings screen is the one used for that, except when
        // settings is itself under test. Fame 11 makes every main tab interactable.
        var before = push == "ButtonSettingPush" ? "ButtonAwardsPush" : "ButtonSettingPush";
        var output = Run(() => ManagerScript.fame = 11, "call ManagerScript." + before, "call ManagerScript." + push, "show main_button");

        Assert.Equal(screen, Shown());
        var ad = Manager<AdControl>();
        // The settings screen should show the rectangle banner, the ledgers and awards the bottom
        // one, and the five main tabs neither.
        Assert.Equal(banner, ad.rectangle_shown ? "rectangle" : ad.bottom_shown ? "bottom" : "");
        Assert.Equal(select != null, Obj("main_button").activeInHierarchy);
        if (select == null) return;
        // For the five main tabs, the marker's x goes from -256 to 256 in steps of 128. On the
        // other screens the whole main bar is hidden, so the test stops there.
        Assert.Equal(new Vector2(select.Value, 0), Obj("main_button/button_select").GetComponent<RectTransform>().anchoredPosition);
        // Exactly one main button is listed as off, out of the bar shown for this screen.
        Assert.Single(output.Split('\n'), l => l.Contains("[button, off]"));
    }

    [Fact]
    public void FinishedOrdersUnlockTheTavernTabWithGlitter()
    {
        // With orders 0 and 2 complete, the adventurer tab opens while studio stays locked. The
        // tasks revealed, 3, 4, 9, 10 and 11, are the same set that fame 5 shows.
        var output = Run(() => { OrderScript.order_data[0].comp_flag = true; OrderScript.order_data[2].comp_flag = true; },
            "wait 1", "show main_button", "click button_adventurer");

        Assert.Contains("main_button/button_adventurer [button]", output);
        Assert.Contains("main_button/button_studio [button, not interactable]", output);
        Assert.Equal("adventurer", Shown());
        Assert.All(new[] { 3, 4, 9, 10, 11 }, i => Assert.True(OrderScript.order_data[i].view_flag));
        // The glitter effect is placed on the newly opened tab's button.
        Assert.Equal(Obj("main_button/button_adventurer").transform.position, Obj("update_effect").transform.position);
        Assert.Equal(48, Obj("update_effect/glitter0").transform.localPosition.y);
    }

    [Fact]
    public void SettingsChangeAndAreKept()
    {
        // One run turns sound effects off and switches music and language, then opens the
        // more-apps link. The host prints that link as an "open" line.
        var output = Run("click button_setting", "click setting_se_button", "click setting_music_button_basic",
            "click setting_lang_button", "click button_moreapps");
        Assert.Contains("open http://apps.example/app.php?g=40\n", output.Replace("\r", ""));
        Assert.Equal(0, Manager<AudioSource>().volume);

        // The second Run restores statics to their initial values, so the Japanese label and both
        // cleared flags can only come from the save.
        output = Run("click button_setting", "show setting");

        Assert.Contains("setting/setting_se: サウンド", output);
        Assert.False(ManagerScript.setting_se);
        Assert.False(ManagerScript.setting_music);
        // Both audio sources on the manager object must stay silent after the restart, not just
        // the first one.
        var sources = Obj("ManagerObject").components.OfType<AudioSource>().ToList();
        Assert.Equal(new[] { 0f, 0f }, sources.Select(s => s.volume));

        // The third run turns music back on with the basic button.
        Run("click button_setting", "click setting_music_button_basic");
        Assert.True(Manager<ManagerScript>().au_bgm.isPlaying);
    }

    [Fact]
    public void TheGlobeLetsThePlayerPickTheSong()
    {
        // Setting room piece 5 to bought enables the advanced song buttons in place of the basic
        // music button. It is applied in both runs because each Run restores the statics.
        Action globe = () => ManagerScript.room_item_data[5].state = 1;
        var output = Run(globe, "click button_setting", "show setting", "click setting_music_button_advanced3");
        Assert.Contains("setting/setting_music_button_advanced_p/setting_music_button_advanced3 [button]", output);
        Assert.DoesNotContain("setting_music_button_basic", output);

        // This run only starts the game. The saved song 3 then plays from the clip named bgm2.
        Run(globe, "wait 0.1");

        Assert.Equal(3, ManagerScript.setting_music_song);
        Assert.Equal("bgm2", Manager<ManagerScript>().au_bgm.clip.name);
    }

    [Theory]
    [InlineData(1, "サウンド", "販売したアイテム", "制作したアイテム", "採取したアイテム", "手に入れた称号", "受け取れる報酬", "open http://apps.example/app.php?g=40\n")]
    [InlineData(0, "Sound", "Sales", "Works", "Gather", "Awards obtained", "Reward", "open http://apps.example/app.php?g=40&lang=en\n")]
    public void LanguageSwitchesEveryScreen(int from, string se, string sales, string works, string gather, string awards, string reward, string url)
    {
        // The save flag and a saved language make the game start in language `from`. One click on
        // the language button flips setting_lang between 0 and 1, so the labels expected are those
        // of the other language.
        SetPref(Prefs, "save", "int", "1");
        SetPref(Prefs, "setting_lang", "int", from.ToString());
        var output = Run("click button_setting", "click setting_lang_button", "click button_moreapps", "show setting");

        Assert.Contains("setting/setting_se: " + se, output);
        Assert.Contains(url, output.Replace("\r", ""));
        Assert.Equal(new[] { sales, works, gather, awards, reward },
            new[] { "home_ledger/home_ledger_title", "studio_ledger/studio_ledger_title", "adventurer_ledger/adventurer_ledger_title",
                "awards/awards_title", "order/text_remuneration" }.Select(Text));
        Assert.Equal(1 - from, ManagerScript.setting_lang);
    }

    [Fact]
    public void ResumeScreenShowsATipAndGoesBackToTheShop()
    {
        // A save plus a resume time 5 minutes old makes the game open on the resume screen. Play
        // seeds Random with 7, so the tip drawn is the same every run.
        SetPref(Prefs, "save", "int", "1");
        SetPref(Prefs, "ResumeTime", "string", Ago(5));
        var output = Run("show resume", "click button_resume_home");

        Assert.Contains("resume/mimi_text: アイテムの組み合わせが成功するとレシピとして追加されるよ", output);
        Assert.Equal("home", Shown());
        // Going back to the shop rewrites ResumeTime to the current time, within a minute.
        Assert.InRange(DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("ResumeTime")), TimeSpan.Zero, TimeSpan.FromMinutes(1));
    }

    /// <summary>
    /// With no resume time saved, or one 5 minutes old, or one a minute in the future, the game
    /// comes back on the resume screen. At 2 minutes it comes back home. An ad reward pending with
    /// 5 minutes away opens the adventurer screen.
    /// </summary>
    [Theory]
    [InlineData(null, false, "resume")]
    [InlineData(5.0, false, "resume")]
    [InlineData(2.0, false, "home")]
    [InlineData(-1.0, false, "resume")]
    [InlineData(5.0, true, "adventurer")]
    public void ResumeShowsAfterThreeMinutesAway(double? minutes, bool adReward, string screen)
    {
        if (minutes != null) SetPref(Prefs, "ResumeTime", "string", Ago(minutes.Value));
        // Pause then resume sends the app through the background and back, as when a player
        // switches away.
        Run(() => ManagerScript.adger_ad_rewarded = adReward, "pause", "resume");

        Assert.Equal(screen, Shown());
    }

    [Fact]
    public void TipsOfKnownRecipesAreDrawnAgain()
    {
        // Every recipe is known and fame is 400. The run then ends, and the resume screen is
        // toggled 300 times to draw tips.
        Run(() => { for (int i = 0; i < ManagerScript.item_data.Length; i++) ManagerScript.item_data[i].recipe = true; ManagerScript.fame = 400; });

        var resume = Obj("resume");
        var tips = new HashSet<string>();
        // Each activation draws a tip again, so collecting the text after each SetActive(true)
        // samples the drawing.
        for (int i = 0; i < 300; i++) { resume.SetActive(true); tips.Add(Text("resume/mimi_text")); resume.SetActive(false); }
        // Assert.Subset checks that every tip drawn is one of messages 0 to 33 outside the
        // excluded list. Fewer than the full set may appear, but at least 11 different ones must.
        var allowed = Enumerable.Range(0, 34).Except(new[] { 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 17 })
            .Select(i => ResumeScript.mimi_resume_message[i].message_en);
        Assert.Subset(allowed.ToHashSet(), tips);
        Assert.True(tips.Count > 10);
    }

    [Fact]
    public void EverythingSavedComesBack()
    {
        Run(() =>
        {
            ManagerScript.item_data[5].num = 7; ManagerScript.item_data[5].state = 1; ManagerScript.item_data[5].recipe = true;
            ManagerScript.item_data[5].total_get_num = 9; ManagerScript.item_data[5].total_sell_num = 2;
            ManagerScript.item_data[1].sale_lock_flag = false; ManagerScript.item_data[5].area_item_get_num[4] = 3;
            ManagerScript.item_total_sold_count = 11; ManagerScript.studio_make_success_count = 4; ManagerScript.extension_counter = 5;
            HomeScript.counter_data[3].state = 1; HomeScript.extension_data[1].state = 1;
            AdventurerScript.adventurer_data[1].state = 1; AdventurerScript.adventurer_data[1].last_area = 2;
            OrderScript.order_data[1].end_flag = true; OrderScript.specialorder_data[2].view_flag = true;
            ManagerScript.room_item_data[2].state = 1;
            ManagerScript.setting_se = false;
            ManagerScript.today_date = DateTime.Now.Date; ManagerScript.today_coin = 120; ManagerScript.today_num = 3;
        }, "call OrderScript.OrderCompFlag 0 true", "call ManagerScript.DataSaveAdventurerScript", "call ManagerScript.DataSaveRoomScript", "wait 1");
        // The order time is moved 90 minutes into the past, and it should come back within a
        // minute of that.
        SetPref(Prefs, "ordertime", "string", Ago(90));

        // This run starts on the resume screen, so its home button is clicked first before show
        // prints the whole scene.
        var output = Run("click button_resume_home", "show");

        var item = ManagerScript.item_data[5];
        Assert.Equal((7, 1, true, 9, 2, 3), (item.num, item.state, item.recipe, item.total_get_num, item.total_sell_num, item.area_item_get_num[4]));
        Assert.False(ManagerScript.item_data[1].sale_lock_flag);
        Assert.Equal((11, 4, 5), (ManagerScript.item_total_sold_count, ManagerScript.studio_make_success_count, ManagerScript.extension_counter));
        Assert.True(Obj("home/Counters/Counter03").activeSelf);
        Assert.Equal(1, HomeScript.extension_data[1].state);
        Assert.InRange(DateTime.Now - Obj("home").GetComponent<HomeScript>().ordertime, TimeSpan.FromMinutes(89), TimeSpan.FromMinutes(91));
        Assert.Equal((1, 2), (AdventurerScript.adventurer_data[1].state, AdventurerScript.adventurer_data[1].last_area));
        Assert.True(OrderScript.order_data[0].comp_flag && OrderScript.order_data[1].end_flag && OrderScript.specialorder_data[2].view_flag);
        Assert.True(Obj("main_button/button_order/order_attention").activeSelf);
        Assert.Equal(1, ManagerScript.room_item_data[2].state);
        Assert.False(ManagerScript.setting_se);
        Assert.Contains("home/today_coin_obj: Today's sales : 120", output);
        Assert.Equal(3, ManagerScript.today_num);
    }

    /// <summary>Feeds the commands, then keeps a copy of the save as it stands: the app killed there, with no quit.</summary>
    sealed class Killed(string prefs, params string[] commands) : TextReader
    {
        /// <summary>
        /// Queued command lines are handed out one per ReadLine.
        /// </summary>
        readonly Queue<string> lines = new(commands);

        public override string ReadLine()
        {
            if (lines.Count > 0) return lines.Dequeue();
            // Once the commands run out, the save file is copied before returning null, so the
            // copy holds what the game wrote up to that point and nothing written after input
            // ends.
            if (File.Exists(prefs)) File.Copy(prefs, prefs + ".killed", true);
            return null;
        }
    }

    [Fact]
    public void PauseSaves()
    {
        // This Run() resets the statics and starts the host once. Its save file is then deleted,
        // so only what pause writes can come back.
        Run();
        File.Delete(Prefs);
        ManagerScript.coin = 321;
        // Program.Run is called directly, without Play.Run, so the coin of 321 set just above is
        // not reset before the pause.
        Program.Run(new Killed(Prefs, "pause"), TextWriter.Null);
        Assert.Empty(Engine.Errors);
        // The snapshot becomes the save file. If pause had written nothing, no copy would exist
        // and this move would fail.
        File.Move(Prefs + ".killed", Prefs, true);

        Assert.Contains("hud/text_coin: 321", Run("show hud"));
    }

    [Theory]
    [InlineData("ButtonSettingPush", "home")]
    [InlineData("ButtonHomeLedgerPush", "home")]
    [InlineData("ButtonStudioLedgerPush", "studio")]
    [InlineData("ButtonAdventurerLedgerPush", "adventurer")]
    [InlineData("ButtonAwardsPush", null)]
    [InlineData("ButtonOrderPush", null)]
    public void BackKeyGoesBackOrQuits(string push, string screen)
    {
        // From settings or the home ledger, back goes home; from a ledger, it goes to that
        // ledger's own tab. From awards and order it asks to quit, and the HUD then prints
        // nothing.
        var output = Run("call ManagerScript." + push, "back", "show hud");

        Assert.Equal(screen == null, Engine.QuitRequested);
        if (screen == null) Assert.DoesNotContain("hud/", output);
        else Assert.Equal(screen, Shown());
    }

    const string Tavern = "click button_adventurer";

    [Theory]
    [InlineData(0, "home/message_mimi_induce", "home/message_mimi_induce")]
    [InlineData(0, "setting", "setting/button_back", "click button_setting")]
    [InlineData(80, "adventurer/master_message_window", "adventurer/master_message_window/button_close", Tavern, "click adventurer/master")]
    [InlineData(80, "adventurer/soothsayer_message", "adventurer/soothsayer_message/button_close", Tavern, "click adventurer/soothsayer")]
    [InlineData(80, "adventurer/adger", "adventurer/adger/button_close", Tavern)]
    [InlineData(80, "adventurer/select_adventurer_window", "adventurer/select_adventurer_window/button_close",
        Tavern, "click adventurer/AdventurerMember/Adventurerobj0")]
    [InlineData(80, "adventurer/select_area_adventurer", "adventurer/select_area_adventurer/button_close",
        Tavern, "click adventurer/AdventurerMember/Adventurerobj0", "click map_point_0", "click adventurer/select_adventurer_window/button_adventurer",
        "click adventurer/AreaAdventurerMember/Adventurerobj0")]
    public void EachWindowClosesByItsButton(int fame, string window, string close, params string[] opening)
    {
        // The opening clicks reach the window, show prints it, and its close button must be listed
        // as an active button. After the click, the window is hidden and the main bar is visible
        // again.
        var output = Run(() => ManagerScript.fame = fame, opening.Concat(new[] { "show " + window, "click " + close }).ToArray());

        Assert.Contains(close + " [button]", output);
        Assert.False(Obj(window).activeInHierarchy);
        Assert.True(Obj("main_button").activeInHierarchy);
    }

    [Theory]
    [InlineData(0.3, "yellow", "pink")]
    [InlineData(0.6, "brown", "brown")]
    public void SaleShowsOnTheHudThatFlashes(double after, string coin, string fame)
    {
        var colors = new Dictionary<string, Color> { ["yellow"] = Color.yellow,
            ["pink"] = new Color(0.831f, 0.403f, 0.498f, 1), ["brown"] = new Color(0.333f, 0.223f, 0.17f, 1) };
        // A herb is put on counter 0 and sold within 30 seconds, giving 10 coins and 1 fame. The
        // two performance calls start the HUD flashes, which are then sampled after `after`
        // seconds.
        var output = Run("click Counter00", "click herb", "call HomeScript.ItemSetManual", "wait 30", "show hud",
            "call ManagerScript.coin_add_performance", "call ManagerScript.fame_add_performance", "wait " + after);

        Assert.Contains("hud/text_coin: 10", output);
        Assert.Contains("hud/text_fame: 1", output);
        // At 0.3 seconds the coin text is yellow and the fame text pink. By 0.6 seconds both are
        // back to brown.
        Assert.Equal(colors[coin], Obj("hud/text_coin").GetComponent<Text>().color);
        Assert.Equal(colors[fame], Obj("hud/text_fame").GetComponent<Text>().color);
    }
}
