// Builds the objects that the game's scene would hold, in place of Unity's scene and prefab
// files, and wires each script's inspector fields as the scene would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Stands in for the scene and prefab files: Build makes every object, adds the scripts, fills
/// their fields through Wire and adds the buttons' onClick listeners, driven by the tables in this
/// class.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Each name becomes an inactive root object in Build, and Places paths start from these roots;
    /// setting is the only one without a script in ScreenScripts.
    /// </summary>
    static readonly string[] ScreenNames =
    {
        "home", "studio", "adventurer", "order", "room", "setting", "resume",
        "home_ledger", "studio_ledger", "adventurer_ledger", "awards",
    };

    /// <summary>
    /// The script added to each screen's root object; every key must be in ScreenNames, since Build
    /// looks the object up in named by this key.
    /// </summary>
    static readonly Dictionary<string, Type> ScreenScripts = new Dictionary<string, Type>
    {
        ["home"] = typeof(HomeScript),
        ["studio"] = typeof(StudioScript),
        ["adventurer"] = typeof(AdventurerScript),
        ["order"] = typeof(OrderDisableScript),
        ["room"] = typeof(RoomScript),
        ["resume"] = typeof(ResumeScript),
        ["home_ledger"] = typeof(HomeLedgerScript),
        ["studio_ledger"] = typeof(StudioLedgerScript),
        ["adventurer_ledger"] = typeof(AdventurerLedgerScript),
        ["awards"] = typeof(AwardsScript),
    };

    // Each table below is grouped by area: the start and the HUD, the shop, the studio, the
    // tavern, orders, the room with awards and ledgers, then the screens and settings.

    /// <summary>Fields that the scripts on ManagerObject share with a screen script under another name.</summary>
    static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
    {
        // shop
        ["ManagerScript.home_button_put_all"] = "HomeScript.button_put_all",
        ["ManagerScript.home_button_counter"] = "HomeScript.button_counter",
        ["ManagerScript.home_button_extension"] = "HomeScript.button_extension",
        ["ManagerScript.today_coin_obj"] = "HomeScript.today_coin_obj",
        ["ManagerScript.today_num_obj"] = "HomeScript.today_num_obj",
        ["LanguageScript.button_put_all_itemset"] = "HomeScript.item_put_all_list_button",
        // studio
        // tavern
        ["LanguageScript.button_adventurer_request"] = "AdventurerScript.button_adventurer",
        // orders
        ["OrderScript.list_Content"] = "OrderScript.normal_order_list_content",
        ["OrderScript.speciallist_Content"] = "OrderScript.special_order_list_content",
        ["LanguageScript.button_order_nomal"] = "OrderScript.button_nomal",
        ["LanguageScript.button_order_special"] = "OrderScript.button_special",
        // room, awards and ledgers
        // screens and settings
    };

    /// <summary>Where a new object for a field goes, when not under its script's own object.</summary>
    static readonly Dictionary<string, string> Places = new Dictionary<string, string>
    {
        // the start and the HUD
        ["ManagerScript.text_coin"] = "hud",
        ["ManagerScript.text_fame"] = "hud",
        ["ManagerScript.text_day"] = "hud",
        ["ManagerScript.text_time"] = "hud",
        ["ManagerScript.button_select"] = "main_button",
        ["ManagerScript.button_home"] = "main_button",
        ["ManagerScript.button_studio"] = "main_button",
        ["ManagerScript.button_adventurer"] = "main_button",
        ["ManagerScript.button_order"] = "main_button",
        ["ManagerScript.button_room"] = "main_button",
        ["ManagerScript.update_effect"] = "",
        ["LanguageScript.button_setting"] = "hud",
        // shop
        ["HomeScript.item_list"] = "home/item_list_window",
        ["HomeScript.item_list_content"] = "home/item_list_window/item_list",
        ["HomeScript.item_put_all_list"] = "home/item_put_all_list_window",
        ["HomeScript.item_put_all_list_content"] = "home/item_put_all_list_window/item_put_all_list",
        ["HomeScript.item_put_all_list_button"] = "home/item_put_all_list_window",
        ["LanguageScript.button_itemset"] = "home/item_dialog",
        ["LanguageScript.item_popularity"] = "home/item_dialog",
        ["LanguageScript.item_returnsleep_list_window_comment"] = "home/item_returnsleep_list_window",
        ["LanguageScript.item_put_all_list_window_text"] = "home/item_put_all_list_window",
        // studio
        ["StudioScript.item_list_recipe"] = "studio/recipe",
        ["StudioScript.item_list_combi"] = "studio/combi",
        ["StudioScript.select_item"] = "studio/combi/item_list_combi",
        ["StudioScript.item_popularity"] = "studio/item_dialog",
        ["StudioScript.item_name"] = "studio/item_dialog", ["StudioScript.item_icon"] = "studio/item_dialog",
        ["StudioScript.item_price_icon"] = "studio/item_dialog", ["StudioScript.item_price"] = "studio/item_dialog",
        ["StudioScript.material_item_0"] = "studio/item_dialog", ["StudioScript.material_item_1"] = "studio/item_dialog",
        ["StudioScript.material_item_0_name"] = "studio/item_dialog", ["StudioScript.material_item_1_name"] = "studio/item_dialog",
        ["StudioScript.make_num_group"] = "studio/item_dialog", ["StudioScript.item_before_after"] = "studio/item_dialog",
        ["StudioScript.button_create"] = "studio/item_dialog", ["StudioScript.error_message"] = "studio/item_dialog",
        ["StudioScript.button_minus"] = "studio/item_dialog/make_num_group", ["StudioScript.button_plus"] = "studio/item_dialog/make_num_group",
        ["StudioScript.button_min"] = "studio/item_dialog/make_num_group", ["StudioScript.button_max"] = "studio/item_dialog/make_num_group",
        ["StudioScript.make_num_obj"] = "studio/item_dialog/make_num_group",
        ["StudioScript.material_0_before_num"] = "studio/item_dialog/make_num_group", ["StudioScript.material_0_after_num"] = "studio/item_dialog/make_num_group",
        ["StudioScript.material_1_before_num"] = "studio/item_dialog/make_num_group", ["StudioScript.material_1_after_num"] = "studio/item_dialog/make_num_group",
        ["StudioScript.item_before_num"] = "studio/item_dialog/item_before_after", ["StudioScript.item_after_num"] = "studio/item_dialog/item_before_after",
        ["StudioScript.item_create_work"] = "studio/item_create_dialog", ["StudioScript.item_create_completed"] = "studio/item_create_dialog",
        ["StudioScript.smoke"] = "studio/item_create_dialog", ["StudioScript.paperparticle"] = "studio/item_create_dialog",
        ["StudioScript.complete_item"] = "studio/item_create_dialog", ["StudioScript.complete_item_name"] = "studio/item_create_dialog",
        ["StudioScript.create_dialog_material_0"] = "studio/item_create_dialog", ["StudioScript.create_dialog_material_1"] = "studio/item_create_dialog",
        ["StudioScript.button_complete"] = "studio/item_create_dialog", ["StudioScript.create_message"] = "studio/item_create_dialog",
        ["StudioScript.new_badge"] = "studio/item_create_dialog", ["StudioScript.create_num_text"] = "studio/item_create_dialog",
        ["LanguageScript.item_material_title"] = "studio/item_dialog",
        ["LanguageScript.button_studio_ledger"] = "studio",
        // tavern
        ["LanguageScript.button_itemget"] = "adventurer/item_list_window",
        ["LanguageScript.button_adventurer_ledger"] = "adventurer",
        ["AdgerScript.adger_message"] = "adventurer/adger",
        ["AdgerScript.adger_item_message"] = "adventurer/adger",
        ["AdgerScript.button_adger_show"] = "adventurer/adger",
        ["AdgerScript.button_adger_itemget"] = "adventurer/adger",
        ["AdventurerScript.adventurer_name"] = "adventurer/select_adventurer_window",
        ["AdventurerScript.adventure_area_map"] = "adventurer/select_adventurer_window",
        ["AdventurerScript.adventure_collectingability"] = "adventurer/select_adventurer_window",
        ["AdventurerScript.adventurer_coin"] = "adventurer/select_adventurer_window",
        ["AdventurerScript.button_adventurer"] = "adventurer/select_adventurer_window",
        ["AdventurerScript.map_point_layer"] = "adventurer/select_adventurer_window",
        ["AdventurerScript.map_name"] = "adventurer/select_adventurer_window",
        ["AdventurerScript.map_time"] = "adventurer/select_adventurer_window",
        ["AdventurerScript.area_adventurer_name"] = "adventurer/select_area_adventurer",
        ["AdventurerScript.area_adventurer_map"] = "adventurer/select_area_adventurer",
        ["AdventurerScript.area_adventurer_time"] = "adventurer/select_area_adventurer",
        ["AdventurerScript.getitem_list"] = "adventurer/item_list_window",
        ["SoothsayerScript.message_text"] = "adventurer/soothsayer_message",
        ["SoothsayerScript.button_soothsayer_pay"] = "adventurer/soothsayer_message",
        ["SoothsayerScript.button_soothsayer_show"] = "adventurer/soothsayer_message",
        // orders
        ["OrderScript.order_attention"] = "main_button/button_order",
        ["OrderScript.order_list"] = "order/normal_order",
        ["OrderScript.normal_order_list_content"] = "order/normal_order/order_list",
        ["OrderScript.specialorder_list"] = "order/special_order",
        ["OrderScript.special_order_list_content"] = "order/special_order/specialorder_list",
        ["OrderScript.button_nomal_attention"] = "order/button_nomal",
        ["OrderScript.button_special_attention"] = "order/button_special",
        ["OrderScript.order_message"] = "",
        ["OrderScript.order_message_text"] = "order_message",
        ["OrderScript.order_character"] = "order_message",
        ["OrderScript.specialorder_message"] = "",
        ["OrderScript.specialorder_message_text"] = "specialorder_message",
        ["OrderScript.specialorder_character"] = "specialorder_message",
        // room, awards and ledgers
        ["LanguageScript.button_home_ledger"] = "home",
        ["LanguageScript.home_ledger_title"] = "home_ledger",
        ["LanguageScript.button_home_ledger_back"] = "home_ledger",
        ["LanguageScript.awards_title"] = "awards",
        ["LanguageScript.button_home_awards_back"] = "awards",
        ["LanguageScript.button_studio_ledger_back"] = "studio_ledger",
        ["LanguageScript.studio_ledger_title"] = "studio_ledger",
        ["LanguageScript.button_adventurer_ledger_back"] = "adventurer_ledger",
        ["LanguageScript.adventurer_ledger_title"] = "adventurer_ledger",
        ["LanguageScript.adventurer_ledger_sample"] = "adventurer_ledger/graph_sample",
        // screens and settings
        ["ManagerScript.setting_se_button"] = "setting",
        ["ManagerScript.setting_music_button_basic"] = "setting",
        ["ManagerScript.setting_music_button_advanced_p"] = "setting",
        ["ManagerScript.setting_music_button_advanced"] = "setting/setting_music_button_advanced_p",
        ["ManagerScript.setting_lang_button"] = "setting",
        ["LanguageScript.button_moreapps"] = "setting",
        ["LanguageScript.setting_se"] = "setting",
        ["LanguageScript.setting_music"] = "setting",
        ["LanguageScript.setting_lang"] = "setting",
        ["LanguageScript.app_version"] = "setting",
        ["LanguageScript.button_resume_home"] = "resume",
    };

    /// <summary>Objects that the scene holds inactive until the code shows them, by field or object name.</summary>
    static readonly HashSet<string> Hidden = new HashSet<string>
    {
        // shop
        "item_returnsleep_list_window", "order_message", "extension_dialog", "button_counter",
        "button_extension", "button_put_all", "button_awards", "item_dialog",
        // studio
        "select_item", "item_create_dialog",
        // tavern
        "select_adventurer_window", "select_area_adventurer", "master_message_window",
        "select_map_window", "soothsayer_message", "adger", "soothsayer",
        // orders
        "specialorder_message", "button_nomal_attention", "button_special_attention", "order_attention",
        "special_order",
        // room, awards and ledgers
        // screens and settings
    };

    /// <summary>The scene's buttons and the public method that each one's onClick calls.</summary>
    static readonly Dictionary<string, string> OnClick = new Dictionary<string, string>
    {
        // the start and the HUD
        ["ManagerScript.button_home"] = "ManagerScript.ButtonHomePush",
        ["ManagerScript.button_studio"] = "ManagerScript.ButtonStudioPush",
        ["ManagerScript.button_adventurer"] = "ManagerScript.ButtonAdventurerPush",
        ["ManagerScript.button_order"] = "ManagerScript.ButtonOrderPush",
        ["ManagerScript.button_room"] = "ManagerScript.ButtonRoomPush",
        ["LanguageScript.button_setting"] = "ManagerScript.ButtonSettingPush",
        // shop
        ["LanguageScript.button_itemset"] = "HomeScript.ItemSetManual",
        ["home/item_dialog/button_close"] = "HomeScript.ButtonItemDialogClosePush",
        ["home/item_list_window/button_close"] = "HomeScript.ButtonItemlistClosePush",
        ["HomeScript.button_put_all"] = "HomeScript.ButtonPutAllPush",
        ["HomeScript.item_put_all_list_button"] = "HomeScript.ItemSetAuto",
        ["home/item_put_all_list_window/button_close"] = "HomeScript.ButtonPutAllClosePush",
        ["HomeScript.button_counter"] = "HomeScript.ButtonCounterPush",
        ["HomeScript.button_extension"] = "HomeScript.ButtonExtensionPush",
        ["home/extension_dialog/button_extension_ok"] = "HomeScript.ButtonExtensionOKPush",
        ["home/extension_dialog/button_close"] = "HomeScript.ButtonExtensionDialogClosePush",
        ["home/item_returnsleep_list_window/button_ok"] = "HomeScript.ButtonItemOkPush",
        ["HomeScript.message_mimi_induce"] = "LanguageScript.message_mimi_induce_off",
        // studio
        ["StudioScript.button_recipe"] = "StudioScript.ButtonRecipePush",
        ["StudioScript.button_combi"] = "StudioScript.ButtonCombiPush",
        ["StudioScript.button_minus"] = "StudioScript.ButtonMakeNumMinus",
        ["StudioScript.button_plus"] = "StudioScript.ButtonMakeNumPlus",
        ["StudioScript.button_min"] = "StudioScript.ButtonMakeNumMin",
        ["StudioScript.button_max"] = "StudioScript.ButtonMakeNumMax",
        ["StudioScript.button_create"] = "StudioScript.ButtonCreatePush",
        ["StudioScript.button_complete"] = "StudioScript.ButtonCompletePush",
        ["LanguageScript.button_studio_ledger"] = "ManagerScript.ButtonStudioLedgerPush",
        ["LanguageScript.button_studio_ledger_back"] = "ManagerScript.ButtonStudioPush",
        ["studio/item_dialog/button_close"] = "StudioScript.ButtonItemDialogClosePush",
        // tavern
        ["AdventurerScript.button_adventurer"] = "AdventurerScript.ButtonRequestPush",
        ["LanguageScript.button_itemget"] = "AdventurerScript.ButtonItemgetPush",
        ["SoothsayerScript.button_soothsayer_pay"] = "SoothsayerScript.PayCoin",
        ["SoothsayerScript.button_soothsayer_show"] = "SoothsayerScript.AdShow",
        ["AdgerScript.button_adger_show"] = "AdgerScript.AdShow",
        ["AdgerScript.button_adger_itemget"] = "AdgerScript.AdgerItemGet",
        ["adventurer/master_message_window/button_close"] = "AdventurerScript.ButtonMasterClosePush",
        ["adventurer/soothsayer_message/button_close"] = "SoothsayerScript.ButtonSoothsayerClosePush",
        ["adventurer/adger/button_close"] = "AdgerScript.ButtonAdgerClosePush",
        ["adventurer/select_adventurer_window/button_close"] = "AdventurerScript.ButtonSelectAdventurerClosePush",
        ["adventurer/select_area_adventurer/button_close"] = "AdventurerScript.ButtonSelectAreaAdventurerClosePush",
        // orders
        ["OrderScript.button_nomal"] = "OrderScript.ButtonNormalOrderPush",
        ["OrderScript.button_special"] = "OrderScript.ButtonSpecialOrderPush",
        // room, awards and ledgers
        ["LanguageScript.button_home_ledger"] = "ManagerScript.ButtonHomeLedgerPush",
        ["LanguageScript.button_home_ledger_back"] = "ManagerScript.ButtonHomePush",
        ["LanguageScript.button_awards"] = "ManagerScript.ButtonAwardsPush",
        ["LanguageScript.button_home_awards_back"] = "ManagerScript.ButtonHomePush",
        ["LanguageScript.button_adventurer_ledger"] = "ManagerScript.ButtonAdventurerLedgerPush",
        ["LanguageScript.button_adventurer_ledger_back"] = "ManagerScript.ButtonAdventurerPush",
        // screens and settings
        ["ManagerScript.setting_se_button"] = "ManagerScript.setting_se_change",
        ["ManagerScript.setting_music_button_basic"] = "ManagerScript.setting_music_change",
        ["ManagerScript.setting_lang_button"] = "ManagerScript.setting_lang_change",
        ["LanguageScript.button_moreapps"] = "ManagerScript.MoreAppsClick",
        ["LanguageScript.button_resume_home"] = "ResumeScript.ButtonHomePush",
        ["setting/button_back"] = "ManagerScript.ButtonHomePush",
    };

    /// <summary>Inspector array lengths that the code indexes.</summary>
    static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
    {
        // studio
        ["smoke_sp"] = 4,
        // orders
        ["face_normal"] = 1, ["face_joy"] = 1,
        // room, awards and ledgers
        ["frame"] = 9,
        ["adventurer_ledger_sample"] = 6,
        // screens and settings
        ["setting_music_button_advanced"] = 4, ["music_button_advanced_on"] = 4, ["music_button_advanced_off"] = 4,
        ["bgm"] = 3,
    };

    /// <summary>
    /// Objects shared by field name: Resolve checks this right after Aliases, so any script's field
    /// with one of these names gets this object, for example every field named au gets
    /// ManagerObject's first AudioSource.
    /// </summary>
    static readonly Dictionary<string, object> named = new Dictionary<string, object>();
    /// <summary>
    /// Every wired field's value under the key Script.field, filled by Wire in the order the
    /// scripts are wired; Aliases, Adopts, the OnClick table and the Wire methods read it, so a
    /// field can be borrowed only once its owner has been wired.
    /// </summary>
    static readonly Dictionary<string, object> byField = new Dictionary<string, object>();

    /// <summary>The spacing of counters and route points along the customers' line.</summary>
    public const float Step = 2f;

    public static GameObject Build()
    {
        // Both tables are static, so they are cleared along with the engine, letting a second
        // Build start from nothing.
        Engine.Reset();
        named.Clear();
        byField.Clear();

        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        // named holds the Camera component itself, so a field called maincamera of type Camera
        // takes it as is, with no GetComponent step in Wire.
        named["maincamera"] = camera.GetComponent<Camera>();

        // ManagerObject is created first and stays inactive until everything is wired, so that its
        // Start runs before any other script's Start and no OnEnable sees an unwired field.
        var manager = new GameObject("ManagerObject");
        manager.SetActive(false);
        named["managerobject"] = manager;
        // The first AudioSource goes to fields named au and the second to fields named au_bgm,
        // through the named entries below.
        var se = manager.AddComponent<AudioSource>();
        var bgm = manager.AddComponent<AudioSource>();
        named["au"] = se;
        named["au_bgm"] = bgm;
        // Three clips, matching the bgm length in Lengths; the named entry is found before Lengths
        // would be used, so this array is taken as is.
        named["bgm"] = new[] { Clip("bgm0"), Clip("bgm1"), Clip("bgm2") };

        // Makes the hud root, which Places puts the coin, fame, day and time texts and the setting
        // button under, and asks it for icon_coin; nothing from the Find call is kept.
        new GameObject("hud").transform.Find("icon_coin");
        // Later Child(null, ...) calls reuse a root by its name, so Places paths that start with
        // main_button or hud land on these objects.
        named["main_button"] = new GameObject("main_button");
        var canvas = new GameObject("lossyScale_canvas");
        named["lossyScale_canvas"] = canvas;

        // Every screen root starts inactive.
        foreach (var screen in ScreenNames)
        {
            var go = new GameObject(screen);
            go.SetActive(false);
            named[screen] = go;
        }
        // Extra names for the same roots, so fields named Home, Adventurer, adventure or order_obj
        // get the screen object itself.
        named["Home"] = named["home"];
        named["Adventurer"] = named["adventurer"];
        named["adventure"] = named["adventurer"];
        named["order_obj"] = named["order"];

        var home = (GameObject)named["home"];
        var adventurer = (GameObject)named["adventurer"];
        // The fixed parts are built before any script exists, so the objects they put in named are
        // there when Wire resolves fields.
        BuildShop(home);
        BuildTavern(adventurer);
        BuildRoom((GameObject)named["room"]);
        BuildPrefabs();

        // The screens' scripts come before ManagerObject's in the frame's order, so that on a
        // resume HomeScript replays the time away before ManagerScript hides the shop.
        var scripts = new List<MonoBehaviour>();
        // One screen script per root, taken from ScreenScripts; they open the list that Wire
        // walks.
        foreach (var kv in ScreenScripts)
            scripts.Add((MonoBehaviour)((GameObject)named[kv.Key]).AddComponent(kv.Value));
        // Then the seven ManagerObject scripts; LanguageScript comes after every script named in
        // its Adopts list, and SoothsayerScript after AdventurerScript, so the fields they borrow
        // are already in byField.
        foreach (var t in new[] { typeof(ManagerScript), typeof(OrderScript), typeof(SoothsayerScript), typeof(AdgerScript),
                     typeof(LanguageScript), typeof(AdRewardScript), typeof(AdControl) })
            scripts.Add((MonoBehaviour)manager.AddComponent(t));

        ((HomeScript)Script(scripts, typeof(HomeScript))).customerinterval = 4;
        ((StudioScript)Script(scripts, typeof(StudioScript))).combi_item = new int[2];

        // Wiring follows the list, which is what lets ManagerScript.home_button_put_all borrow
        // HomeScript.button_put_all: HomeScript has been wired by then. An alias whose target is
        // not yet in byField falls through to the later steps of Resolve.
        foreach (var s in scripts) Wire(s);
        // Then every other script already in the scene, such as those on counters and adventurers,
        // is wired; the list is a snapshot because Wire can make new objects.
        foreach (var c in Engine.Roots.SelectMany(Engine.Subtree).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
            if (!scripts.Contains(c)) Wire(c);

        foreach (var kv in OnClick)
        {
            // Each value is Script.Method; the target is the first script of that class in the
            // list, and the method is one that takes no parameters.
            var dot = kv.Value.IndexOf('.');
            var target = scripts.First(c => c.GetType().Name == kv.Value.Substring(0, dot));
            var method = target.GetType().GetMethod(kv.Value.Substring(dot + 1), Type.EmptyTypes);
            // A button that no field names is listed by its path.
            var button = kv.Key.Contains('/') ? At(kv.Key) : (GameObject)byField[kv.Key];
            // Path keys go through At, which splits at the first slash only:
            // home/item_dialog/button_close is the root home, then one Transform.Find of
            // item_dialog/button_close. Field keys must already be in byField. The listener calls
            // through reflection, so its exceptions arrive wrapped, as Run expects.
            button.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => method.Invoke(target, null));
        }

        // These come after the OnClick table because they read fields that Wire has filled: the
        // advanced music buttons and the tavern's map_point_layer.
        WireMusicButtons();
        WireTavernButtons();

        // The tabs that ManagerScript.Update unlocks start locked.
        foreach (var tab in new[] { "button_adventurer", "button_studio", "button_room" })
            ((GameObject)byField["ManagerScript." + tab]).GetComponent<UnityEngine.UI.Button>().interactable = false;

        manager.SetActive(true);
        // Program.Run does not use the returned ManagerObject.
        return manager;
    }

    /// <summary>Screens and settings: each music button of the globe panel picks its song, 0 being off.</summary>
    static void WireMusicButtons()
    {
        // The ManagerScript on ManagerObject, whose method each of these listeners calls.
        var manager = ((GameObject)named["managerobject"]).GetComponent<ManagerScript>();
        // Four buttons, the length that Lengths gives setting_music_button_advanced.
        var buttons = (GameObject[])byField["ManagerScript.setting_music_button_advanced"];
        for (int i = 0; i < buttons.Length; i++)
        {
            // A copy per pass: a lambda over the for variable itself would see its final value, 4,
            // on every button.
            int song = i;
            buttons[i].GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => manager.setting_music_change_advanced(song));
        }
    }

    /// <summary>The tavern: each adventurer in the shop selects itself, and each map point its area.</summary>
    static void WireTavernButtons()
    {
        var tavern = ((GameObject)named["adventurer"]).GetComponent<AdventurerScript>();
        // AdventurerMember's children are the maxadventurer Adventurerobj objects from
        // BuildTavern; the foreach variable is fresh on each pass, so each listener passes its own
        // member.
        foreach (Transform member in ((GameObject)named["AdventurerMember"]).transform.children.ToList())
            member.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => tavern.SelectAdventurer(member.gameObject));
        // Map points are found by name under map_point_layer, so area 2 finds map_point_2 and its
        // button calls SelectMap(2); area is copied for the same closure reason as song.
        for (int i = 0; i < AdventurerScript.maxarea; i++)
        {
            int area = i;
            var point = tavern.map_point_layer.transform.Find("map_point_" + area).gameObject;
            point.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => tavern.SelectMap(area));
        }
    }

    /// <summary>
    /// Exact type match, so a subclass of t is not taken.
    /// </summary>
    static MonoBehaviour Script(List<MonoBehaviour> scripts, Type t) => scripts.First(s => s.GetType() == t);

    /// <summary>Counters on one line, and the customers' route along it on each floor.</summary>
    static void BuildShop(GameObject home)
    {
        // Counters is shared through named; each counter is named Counter plus two digits, such as
        // Counter07 for i 7.
        var counters = Child(home, "Counters");
        named["Counters"] = counters;
        for (int i = 0; i < HomeScript.maxcounter; i++)
        {
            var counter = Child(counters, "Counter" + i.ToString("00"));
            counter.AddComponent<MeshRenderer>();
            counter.AddComponent<CounterObjScript>();
            // Counters sit Step apart along x, starting at x Step, all at z Step: with Step 2,
            // Counter00 is at x 2 and Counter01 at x 4.
            counter.transform.position = new Vector3(Step * (i + 1), 0, Step);
            Child(counter, "Select");
            Child(counter, "Item");
            var hit = Child(counter, "hit");
            // The hit box, tagged CustomerHit and given a Collider, sits Step back in local z, so
            // for an unrotated counter it lies at z 0, the z of the route points.
            hit.tag = "CustomerHit";
            hit.AddComponent<Collider>();
            hit.transform.localPosition = new Vector3(0, 0, -Step);
        }

        var route = Child(home, "customer_p");
        named["customer"] = route;
        var floors = Child(home, "home_floor");
        named["home_floor"] = floors;
        // One Step past the last counter: with 3 counters, at x 2, 4 and 6, end would be 8.
        float end = Step * (HomeScript.maxcounter + 1);
        // Three extension levels, each with a route and a floor; only level 0 starts active.
        for (int lv = 0; lv < 3; lv++)
        {
            var level = Child(route, "extension_lv" + lv);
            var floor = Child(floors, "extension_lv" + lv + "_floor");
            level.SetActive(lv == 0);
            floor.SetActive(lv == 0);
            Child(level, "customer_start").transform.localPosition = new Vector3(0, 0, 0);
            var points = Child(level, "customer_route");
            // The route's two points lie half a Step in and at end; with Step 2 that is x 1 and x
            // end.
            Point(points, "customer_point00", Step / 2);
            Point(points, "customer_point01", end);
            var close = Child(level, "customer_end");
            close.AddComponent<Collider>();
            // customer_end, carrying a Collider, lies one Step beyond the last route point.
            close.transform.localPosition = new Vector3(end + Step, 0, 0);
        }
        // Shared through named, so a field called customer_group gets this object.
        named["customer_group"] = Child(home, "customer_group");
    }

    static void Point(GameObject parent, string name, float x)
    {
        // A route point: tagged customer_point, given a Collider, placed at x along its level.
        var p = Child(parent, name);
        p.tag = "customer_point";
        p.AddComponent<Collider>();
        p.transform.localPosition = new Vector3(x, 0, 0);
    }

    /// <summary>The adventurers in the shop, out in the areas, with their panels, and the click objects.</summary>
    static void BuildTavern(GameObject adventurer)
    {
        // Four groups of maxadventurer inactive members each; members of the parameter group are
        // named AdventurerParameter0 and on, the rest Adventurerobj0 and on.
        foreach (var group in new[] { "AdventurerMember", "AreaAdventurerMember", "AreaAdventurerParameter", "ItemgetAdventurerMember" })
        {
            var g = Child(adventurer, group);
            named[group] = g;
            for (int i = 0; i < AdventurerScript.maxadventurer; i++)
            {
                var member = Child(g, (group == "AreaAdventurerParameter" ? "AdventurerParameter" : "Adventurerobj") + i);
                member.SetActive(false);
                if (group == "AreaAdventurerMember")
                {
                    // Only the members out in the areas get an Animator and
                    // AreaAdventurerObjScript.
                    member.AddComponent<Animator>();
                    member.AddComponent<AreaAdventurerObjScript>();
                }
            }
        }
        // master and soothsayer are the click objects, each carrying its script; the soothsayer
        // object is also shared as soothsayer_obj.
        Child(adventurer, "master").AddComponent<MasterObjScript>();
        var soothsayer = Child(adventurer, "soothsayer");
        soothsayer.AddComponent<SoothsayerObjScript>();
        named["soothsayer_obj"] = soothsayer;
    }

    /// <summary>
    /// The room's furniture: each piece that a purchase shows starts hidden, with a child where the
    /// purchase particle goes, and each piece that a purchase replaces starts shown.
    /// </summary>
    static void BuildRoom(GameObject room)
    {
        var parent = Child(room, "room_item_parent");
        named["room_item_parent"] = parent;
        // Pieces that a purchase replaces are made first and left active; an empty del_itemname
        // means no piece is made for that entry.
        foreach (var item in ManagerScript.room_item_data)
            if (item.del_itemname != "") Child(parent, item.del_itemname);
        // Pieces that a purchase adds get a model child and are hidden; a name in both lists ends
        // hidden, since this loop runs second and Child returns the same object.
        foreach (var item in ManagerScript.room_item_data)
        {
            var piece = Child(parent, item.add_itemname);
            Child(piece, "model");
            piece.SetActive(false);
        }
    }

    /// <summary>The prefabs that carry scripts or values: the customers.</summary>
    static void BuildPrefabs()
    {
        // Seven customer prefabs, customer0 to customer6, each with CustomerScript.want set to 80
        // and a Collider, registered under the path Customer/customerN.
        for (int i = 0; i < 7; i++)
        {
            var customer = Engine.CreatePrefab("customer" + i);
            customer.AddComponent<CustomerScript>().want = 80;
            customer.AddComponent<Collider>();
            Engine.RegisterPrefab("Customer/customer" + i, customer);
        }
    }

    static GameObject Child(GameObject parent, string name)
    {
        // Without a parent, a root of that name is reused or a new root made; At and the empty
        // Places paths reach roots this way.
        if (parent == null)
        {
            var existing = Engine.Roots.FirstOrDefault(r => r.name == name);
            return existing ?? new GameObject(name);
        }
        // With a parent, the child comes from Transform.Find, so a second field with the same name
        // and parent gets the same object.
        return parent.transform.Find(name).gameObject;
    }

    /// <summary>
    /// A clip that carries only its name.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Gives each public or [SerializeField] object field that is still null its scene object: a
    /// shared object, the object that another script holds under this or another name, or a new
    /// one named after the field.
    /// </summary>
    static void Wire(MonoBehaviour script)
    {
        var type = script.GetType();
        // Walks from the script's own class up to MonoBehaviour, taking each class's own fields
        // once; the key always uses the script's class name, so inherited fields are keyed under
        // the subclass.
        for (var t = type; t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // As the inspector would: public fields, and non-public ones only with
                // [SerializeField].
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                var ft = f.FieldType;
                var element = ft.IsArray ? ft.GetElementType() : ft;
                // Only Unity object fields or arrays of them are wired; strings, numbers, lists
                // and Transform fields are left as they are.
                if (!typeof(UnityEngine.Object).IsAssignableFrom(element) || element == typeof(Transform)) continue;
                var key = type.Name + "." + f.Name;
                var current = f.GetValue(script);
                // A field already set keeps its value and is only recorded; an array that is empty
                // or holds a null counts as unset and is replaced whole.
                if (current != null && !(current is Array a && (a.Length == 0 || a.Cast<object>().Any(e => e == null))))
                {
                    byField[key] = current;
                    continue;
                }
                var value = Resolve(script, f, key, element, ft.IsArray);
                // A component field takes the component of that type on the resolved object, so a
                // Text field gets the Text on the object found or made for it.
                if (value is GameObject go && element != typeof(GameObject)) value = go.GetComponent(element);
                f.SetValue(script, value);
                byField[key] = value;
            }
        }
    }

    /// <summary>
    /// Tries, in order: an alias whose target is already wired, an object in named under the
    /// field's name, the same-named field of an Adopts source, and last new objects under Parent.
    /// </summary>
    static object Resolve(MonoBehaviour script, FieldInfo f, string key, Type element, bool array)
    {
        if (Aliases.TryGetValue(key, out var alias) && byField.TryGetValue(alias, out var aliased)) return aliased;
        if (named.TryGetValue(f.Name, out var shared)) return shared;
        // Some scripts on ManagerObject hold the same object as another script, under the same
        // name: the first of their sources that has it wins.
        if (!Places.ContainsKey(key) && Adopts.TryGetValue(script.GetType().Name, out var sources))
            foreach (var source in sources)
                if (byField.TryGetValue(source + "." + f.Name, out var same)) return same;
        // Reached only when nothing could be borrowed, so every new object is made here.
        var parent = Parent(script, key);
        if (array)
        {
            // Array length comes from Lengths by field name alone, else 1; elements are named
            // after the field plus their index, as frame0 to frame8.
            int n = Lengths.TryGetValue(f.Name, out var len) ? len : 1;
            var arr = Array.CreateInstance(element, n);
            for (int i = 0; i < n; i++) arr.SetValue(Fresh(element, f.Name + i, parent), i);
            return arr;
        }
        return Fresh(element, f.Name, parent);
    }

    /// <summary>
    /// Sources for each ManagerObject script that borrows same-named fields, in priority order: a
    /// LanguageScript field that ManagerScript and HomeScript both have gets ManagerScript's
    /// object. A field listed in Places is never borrowed this way.
    /// </summary>
    static readonly Dictionary<string, string[]> Adopts = new Dictionary<string, string[]>
    {
        ["SoothsayerScript"] = new[] { "AdventurerScript" },
        ["LanguageScript"] = new[] { "ManagerScript", "HomeScript", "StudioScript", "AdventurerScript", "OrderScript",
            "SoothsayerScript", "AdgerScript", "RoomScript", "ResumeScript", "AwardsScript" },
    };

    static GameObject Parent(MonoBehaviour script, string key)
    {
        // An empty Places path means a new root object: ManagerScript.update_effect becomes the
        // root update_effect, and OrderScript.order_message becomes the root that
        // order_message_text is then placed under.
        if (Places.TryGetValue(key, out var path)) return path == "" ? null : At(path);
        // OrderScript, SoothsayerScript and AdgerScript sit on ManagerObject but make their
        // objects under the order and adventurer screens; any other script makes them under its
        // own object.
        if (script is OrderScript) return (GameObject)named["order"];
        if (script is SoothsayerScript || script is AdgerScript) return (GameObject)named["adventurer"];
        return script.gameObject;
    }

    /// <summary>The object at a path from a root, made where the scene lacks it.</summary>
    static GameObject At(string path)
    {
        // Only the first slash splits: the root part is found or made, and the rest goes to one
        // Child call as a path.
        int slash = path.IndexOf('/');
        var root = Child(null, slash < 0 ? path : path.Substring(0, slash));
        return slash < 0 ? root : Child(root, path.Substring(slash + 1));
    }

    static object Fresh(Type element, string name, GameObject parent)
    {
        // Objects and components get a child named after the field under parent, or a root when
        // parent is null.
        if (element == typeof(GameObject) || typeof(Component).IsAssignableFrom(element))
        {
            var go = Child(parent, name);
            // An object starts hidden when its name is in Hidden, ends in _window or _dialog, or
            // contains particle, as with StudioScript.paperparticle; array elements are checked by
            // their indexed name.
            if (Hidden.Contains(name) || name.EndsWith("_window") || name.EndsWith("_dialog") || name.Contains("particle"))
                go.SetActive(false);
            return go;
        }
        // Any other Unity object, such as an asset, is made with its parameterless constructor and
        // named after the field.
        var asset = (UnityEngine.Object)Activator.CreateInstance(element);
        asset.name = name;
        return asset;
    }
}
