/*
 * Drives the studio's crafting screens, the combine screen and the works ledger through scripted
 * runs, then checks output lines, item counts and the prefs file. Item returns the item record by
 * ref, so setup lambdas write counts straight into ManagerScript.item_data before the commands
 * run. The ids used are 4 honeycomb, 6 apple, 23 apple jam, 51 vine and 84 Trash, as the names in
 * the output show. Room items 3, 10 and setting_lang change which buttons, lines and languages
 * appear.
 */
using UnityEngine;

/// <summary>The studio: craft by recipe, combine two materials, the works ledger.</summary>
public class StudioTests : Play
{
    static ref ManagerScript.ItemData Item(int id) => ref ManagerScript.item_data[id];

    [Fact]
    public void RecipeCraftTakesMaterialsGivesItemAndSaves()
    {
        // Fame 6 with 3 apples and 3 honeycombs; apple jam takes one of each, so plus raises the
        // make count to 2 and the craft leaves 1 of each.
        var output = Run(() => { ManagerScript.fame = 6; Item(6).num = 3; Item(4).num = 3; },
            "wait 0.1", "click main_button/button_studio", "click apple jam", "click button_plus",
            "show studio/item_dialog", "click button_create", "show studio/item_create_dialog",
            "wait 1.5", "show studio/item_create_dialog", "click button_complete", "quit");

        Assert.Contains("studio/item_dialog/make_num_group/make_num_obj: 2", output);
        Assert.Contains("studio/item_dialog/item_before_after/item_after_num: 2", output);
        // The create snapshot taken at once shows no item name; only the one after the 1.5 second
        // wait does.
        Assert.Single(Lines(output, "studio/item_create_dialog/complete_item_name: Apple jam"));
        Assert.Contains("studio/item_create_dialog/create_num_text: x 2", output);
        Assert.Equal(new Vector3(1, 1, 0), Program.Find("studio/item_create_dialog/complete_item").transform.localScale);
        Assert.Equal(280, Program.Find("studio/item_create_dialog/create_message").transform.localPosition.y);
        Assert.Equal((1, 1, 2, 1), (Item(6).num, Item(4).num, Item(23).num, ManagerScript.studio_make_recipe_count));
        // Prefs lines hold key, type and value split by tabs, written on quit.
        Assert.Contains("item_data_num_23\tint\t2", File.ReadAllText(Prefs));
        Assert.Contains("studio_make_recipe_count\tint\t1", File.ReadAllText(Prefs));
    }

    [Fact]
    public void CombiTeachesUnknownRecipeAndRemembersTrashAcrossRestart()
    {
        // Herb with honeycomb and apple with vine are both unknown before creating, hence two ???
        // names; the second yields Trash and marks its recipe learned.
        var output = Run(() => ManagerScript.fame = 6,
            "call ManagerScript.ButtonStudioPush", "click button_combi", "click herb", "click honeycomb",
            "show studio/item_dialog", "click button_create", "wait 1", "click button_complete",
            "click apple", "click vine", "show studio/item_dialog", "click button_create", "wait 1",
            "show studio/item_create_dialog", "click button_complete", "quit");

        Assert.Equal(2, Lines(output, "studio/item_dialog/item_name: ???").Length);
        Assert.Contains("studio/item_create_dialog/complete_item_name: Trash", output);
        Assert.True(Item(84).recipe);
        Assert.Equal((1, 1, 1, 0, 0), (Item(84).num, ManagerScript.studio_make_success_count,
            ManagerScript.studio_make_trash_count, Item(6).num, Item(51).num));
        Assert.Equal(1, Item(0).num);

        // Honeycomb, apple and vine are reseeded at 1 for the restart; vine with apple now shows
        // Trash by name, and after closing, apple with honeycomb shows Apple jam.
        foreach (var id in new[] { 4, 6, 51 }) SetPref(Prefs, "item_data_num_" + id, "int", "1");
        output = Run("call ManagerScript.ButtonStudioPush", "click button_combi", "click vine", "click apple",
            "show studio/item_dialog", "click button_close", "click apple", "click honeycomb", "show studio/item_dialog");

        Assert.Equal(new[] { "studio/item_dialog/item_name: Trash", "studio/item_dialog/item_name: Apple jam" },
            Lines(output, "studio/item_dialog/item_name"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void LedgerListsMadeItemsAndRateWithShelf(bool shelf)
    {
        var output = Run(() =>
            {
                Item(23).total_get_num = 5;
                if (shelf) ManagerScript.room_item_data[10].state = 1;
            },
            "call ManagerScript.ButtonStudioPush", "click button_studio_ledger", "show studio_ledger");

        Assert.Contains("/name: Apple jam", output);
        Assert.Contains(Lines(output, "studio_ledger/item_list_content/Item"), l => l.EndsWith("total_num: 5"));
        // The ledger lists 149 named items; with the shelf (room item 10) one learned recipe gives
        // 1 / 149 = 0.0067, shown as 0.67%, and without it no rate line appears.
        Assert.Equal(149, Lines(output, "studio_ledger/item_list_content/Item").Count(l => l.Contains("/name:")));
        Assert.Equal(shelf ? new[] { "studio_ledger/get_rate: Recipe 1 / 149 (0.67%)" } : new string[0],
            Lines(output, "studio_ledger/get_rate"));
    }

    [Theory]
    [InlineData(1, 99, 1, "The maximum number is 99")]
    [InlineData(1, 0, 0, "Material shortage")]
    [InlineData(0, 0, 0, "材料が足りません")]
    [InlineData(0, 99, 1, "アイテム最大数は99です")]
    public void RecipeErrorsBlockCreate(int lang, int jam, int honeycomb, string message)
    {
        // setting_lang 1 gives English messages and 0 Japanese; each language row checks the same
        // two errors.
        SetPref(Prefs, "save", "int", "1");
        SetPref(Prefs, "setting_lang", "int", lang.ToString());
        // Jam at 99 hits the cap and honeycomb at 0 is a shortage; in both the make count group
        // and create dialog never show and stock is unchanged.
        var output = Run(() => { Item(23).num = jam; Item(4).num = honeycomb; },
            "call ManagerScript.ButtonStudioPush", "click apple jam", "show studio/item_dialog",
            "click button_create", "wait 1.5", "show studio/item_create_dialog");

        Assert.Contains("studio/item_dialog/error_message: " + message, output);
        Assert.Empty(Lines(output, "studio/item_dialog/make_num_group"));
        Assert.Empty(Lines(output, "studio/item_create_dialog"));
        Assert.Equal((jam, 1), (Item(23).num, Item(6).num));
    }

    [Theory]
    [InlineData(true, 97, 99)]
    [InlineData(true, 0, 3)]
    [InlineData(false, 0, 1)]
    public void MaxNeedsCarpetAndStopsAt99(bool carpet, int jam, int after)
    {
        // The carpet is room item 3. With 5 apples and 3 honeycombs, jam at 97 makes 2 to reach 99
        // and jam at 0 makes 3, limited by honeycomb; without the carpet the max click is reported
        // as not shown and one jam is made.
        var output = Run(() =>
            {
                Item(23).num = jam; Item(6).num = 5; Item(4).num = 3;
                if (carpet) ManagerScript.room_item_data[3].state = 1;
            },
            "call ManagerScript.ButtonStudioPush", "click apple jam", "click button_max",
            "click button_create", "wait 1", "click button_complete");

        Assert.Equal(carpet ? 0 : 1, Lines(output, "not shown: button_max").Length);
        // Each jam made costs one apple and one honeycomb, so going from 97 to 99 leaves 3 apples
        // and 1 honeycomb.
        Assert.Equal((after, 5 - (after - jam), 3 - (after - jam)), (Item(23).num, Item(6).num, Item(4).num));
    }
}
