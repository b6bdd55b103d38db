/*
 * Switches the game's visible UI between Japanese and English by swapping the sprite on button
 * Image components and rewriting Text labels on objects wired in through the inspector. LanguageJa
 * and LanguageEn walk the same set of objects screen by screen (home, studio, adventurer, popups,
 * orders, settings). They differ only in which sprite field or literal string each target
 * receives. Both end by calling TodayDataUpdate on a ManagerScript that must sit on this same
 * GameObject. The adventurer ledger labels come from AdventurerScript's static area data rather
 * than from literals.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageScript : MonoBehaviour {

    /// <summary>
    /// Objects from here through button_setting are home-screen buttons. Each must carry an Image
    /// component, because the language methods call GetComponent&lt;Image&gt;() on it and a missing
    /// component makes the sprite assignment throw.
    /// </summary>
    public GameObject button_home;
    public GameObject button_studio;
    public GameObject button_adventurer;
    public GameObject button_order;
    public GameObject button_room;
    public GameObject button_counter;
    public GameObject button_extension;
    public GameObject button_put_all;
    public GameObject button_setting;

    public GameObject button_itemset;
    /// <summary>
    /// Receives the sales ledger sprite, not one named after itself. The studio and adventurer
    /// ledger buttons likewise receive the works and gather sprites.
    /// </summary>
    public GameObject button_home_ledger;  // home_ledger 
    public GameObject button_home_ledger_back;
    public GameObject button_put_all_itemset;

    public GameObject button_awards;
    /// <summary>
    /// This object, the one below and the three titles that follow hold Text components, which get
    /// literal strings rather than sprites.
    /// </summary>
    public GameObject item_popularity;
    public GameObject item_returnsleep_list_window_comment;

    public GameObject home_ledger_title;
    public GameObject item_put_all_list_window_text;
    public GameObject awards_title;

    public GameObject button_home_awards_back;
    /// <summary>
    /// Neither language method touches this object; only message_mimi_induce_off uses it, to hide
    /// it.
    /// </summary>
    public GameObject message_mimi_induce;

    public GameObject button_recipe;
    public GameObject button_combi;
    public GameObject button_create;
    public GameObject button_complete;

    public GameObject button_studio_ledger;
    public GameObject button_studio_ledger_back;
    public GameObject button_min;
    public GameObject button_max;
    /// <summary>
    /// These two, and studio_ledger_title below, need Text components; the buttons around them need
    /// Image components.
    /// </summary>
    public GameObject item_material_title;
    public GameObject error_message;
    
    public GameObject studio_ledger_title;

    public GameObject button_adventurer_request;
    public GameObject button_itemget;
    public GameObject button_adventurer_ledger;  // adventurer_ledger
    public GameObject button_adventurer_ledger_back;

    public GameObject button_adger_show;
    public GameObject button_adger_itemget;
    public GameObject button_soothsayer_pay;
    public GameObject button_soothsayer_show;

    public GameObject adventure_collectingability;

    public GameObject adventurer_ledger_title;
    /// <summary>
    /// Indexed from 0 up to AdventurerScript.maxarea - 1, so the array must hold at least that many
    /// entries, each with a Text component. A shorter array throws IndexOutOfRangeException partway
    /// through the language switch.
    /// </summary>
    public GameObject[] adventurer_ledger_sample;

    public GameObject adger_message;
    public GameObject text_remuneration;

    public GameObject button_order_nomal;
    public GameObject button_order_special;
    public GameObject button_back;
    public GameObject button_moreapps;

    public GameObject setting_se;
    public GameObject setting_music;
    public GameObject setting_lang;
    /// <summary>
    /// Gets Application.version behind a language-specific prefix rather than a fixed literal.
    /// </summary>
    public GameObject app_version;
    public GameObject button_resume_home;

    /// <summary>
    /// Japanese sprites. Each has an _en counterpart below that LanguageEn assigns to the same
    /// target, so the pairs must match in the inspector.
    /// </summary>
    public Sprite button_home_ja;
    public Sprite button_studio_ja;
    public Sprite button_adventurer_ja;
    public Sprite button_order_ja;
    public Sprite button_room_ja;
    public Sprite button_counter_ja;
    public Sprite button_extension_ja;
    public Sprite button_put_all_ja;
    public Sprite button_setting_ja;

    public Sprite button_itemset_ja;
    public Sprite button_put_all_itemset_ja;
    public Sprite button_awards_ja;
    public Sprite button_recipe_ja;
    public Sprite button_combi_ja;
    public Sprite button_create_ja;
    public Sprite button_complete_ja;
    public Sprite button_min_ja;
    public Sprite button_max_ja;

    public Sprite button_adventurer_request_ja;
    public Sprite button_itemget_ja;
    public Sprite button_adger_show_ja;
    public Sprite button_adger_itemget_ja;
    public Sprite button_soothsayer_pay_ja;
    public Sprite button_soothsayer_show_ja;

    public Sprite button_order_nomal_ja;
    public Sprite button_order_special_ja;
    /// <summary>
    /// One back sprite is shared by every back button: button_back plus the home ledger, home
    /// awards, studio ledger and adventurer ledger back buttons.
    /// </summary>
    public Sprite button_back_ja;
    public Sprite button_moreapps_ja;
    public Sprite button_resume_home_ja;

    /// <summary>
    /// Each ledger sprite goes to a different screen's ledger button: sales to home, works to
    /// studio, gather to adventurer.
    /// </summary>
    public Sprite button_ledger_sales_ja;
    public Sprite button_ledger_works_ja;
    public Sprite button_ledger_gather_ja;

    /// <summary>
    /// English set. Fields reach their targets only through the code below, so a sprite left
    /// unassigned in the inspector sets that button's sprite to null.
    /// </summary>
    public Sprite button_home_en;
    public Sprite button_studio_en;
    public Sprite button_adventurer_en;
    public Sprite button_order_en;
    public Sprite button_room_en;
    public Sprite button_counter_en;
    public Sprite button_extension_en;
    public Sprite button_put_all_en;
    public Sprite button_setting_en;

    public Sprite button_itemset_en;
    public Sprite button_put_all_itemset_en;
    public Sprite button_awards_en;
    public Sprite button_recipe_en;
    public Sprite button_combi_en;
    public Sprite button_create_en;
    public Sprite button_min_en;
    public Sprite button_max_en;
    public Sprite button_complete_en;

    public Sprite button_adventurer_request_en;
    public Sprite button_itemget_en;
    public Sprite button_adger_show_en;
    public Sprite button_adger_itemget_en;
    public Sprite button_soothsayer_pay_en;
    public Sprite button_soothsayer_show_en;

    public Sprite button_order_nomal_en;
    public Sprite button_order_special_en;
    public Sprite button_back_en;

    public Sprite button_moreapps_en;
    public Sprite button_resume_home_en;

    public Sprite button_ledger_sales_en;
    public Sprite button_ledger_works_en;
    public Sprite button_ledger_gather_en;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    //------------------------
    // 表示言語に合わせた表示に変更
    //------------------------

    public void LanguageJa() {

        // ホーム画面
        button_home.GetComponent<Image>().sprite = button_home_ja;
        // Each assignment writes a different object, so order within a block does not matter.
        // There is no guard, though: a null field or missing component stops the method there.
        // Earlier targets stay switched, later ones and the TodayDataUpdate call at the end are
        // skipped.
        button_studio.GetComponent<Image>().sprite = button_studio_ja;
        button_adventurer.GetComponent<Image>().sprite = button_adventurer_ja;
        button_order.GetComponent<Image>().sprite = button_order_ja;
        button_room.GetComponent<Image>().sprite = button_room_ja;
        button_counter.GetComponent<Image>().sprite = button_counter_ja;
        button_extension.GetComponent<Image>().sprite = button_extension_ja;
        button_put_all.GetComponent<Image>().sprite = button_put_all_ja;
        button_setting.GetComponent<Image>().sprite = button_setting_ja;
        button_itemset.GetComponent<Image>().sprite = button_itemset_ja;
        button_put_all_itemset.GetComponent<Image>().sprite = button_put_all_itemset_ja;
        button_awards.GetComponent<Image>().sprite = button_awards_ja;

        // The three ledger buttons each get their own ledger sprite, but their back buttons share
        // the plain back sprite.
        button_home_ledger.GetComponent<Image>().sprite = button_ledger_sales_ja;
        button_home_ledger_back.GetComponent<Image>().sprite = button_back_ja;
        button_home_awards_back.GetComponent<Image>().sprite = button_back_ja;

        // Literal Japanese labels. LanguageEn sets these same five objects with its own literals.
        item_popularity.GetComponent<Text>().text = "商品の人気度";
        item_returnsleep_list_window_comment.GetComponent<Text>().text = "不在時に販売されたアイテム";
        home_ledger_title.GetComponent<Text>().text = "販売したアイテム";
        // The embedded \n splits the Japanese hint over two lines; the English version is a single
        // line.
        item_put_all_list_window_text.GetComponent<Text>().text = "アイコンをタップして一括配置するアイテムかどうかを\n切り替えることができます。";
        awards_title.GetComponent<Text>().text = "手に入れた称号";

        // アトリエ画面
        button_recipe.GetComponent<Image>().sprite = button_recipe_ja;
        button_combi.GetComponent<Image>().sprite = button_combi_ja;
        button_create.GetComponent<Image>().sprite = button_create_ja;
        button_complete.GetComponent<Image>().sprite = button_complete_ja;

        button_studio_ledger.GetComponent<Image>().sprite = button_ledger_works_ja;
        button_studio_ledger_back.GetComponent<Image>().sprite = button_back_ja;
        button_min.GetComponent<Image>().sprite = button_min_ja;
        button_max.GetComponent<Image>().sprite = button_max_ja;
        item_material_title.GetComponent<Text>().text = "材料";
        // Only the text changes here; whether this message object is active is left as it is.
        error_message.GetComponent<Text>().text = "材料が足りません";

        studio_ledger_title.GetComponent<Text>().text = "制作したアイテム";

        // 冒険家画面
        button_adventurer_request.GetComponent<Image>().sprite = button_adventurer_request_ja;
        button_itemget.GetComponent<Image>().sprite = button_itemget_ja;
        button_adventurer_ledger.GetComponent<Image>().sprite = button_ledger_gather_ja;
        button_adventurer_ledger_back.GetComponent<Image>().sprite = button_back_ja;

        adventure_collectingability.GetComponent<Text>().text = "収集能力";

        adventurer_ledger_title.GetComponent<Text>().text = "採取したアイテム";
        // Copies each area's name_ja into the matching ledger slot. For example, with maxarea 3,
        // slots 0, 1 and 2 receive area_data[0], [1] and [2].name_ja. Any slots past maxarea keep
        // their previous text.
        for (int i = 0; i < AdventurerScript.maxarea; i++) {
            adventurer_ledger_sample[i].GetComponent<Text>().text = AdventurerScript.area_data[i].name_ja;
        }

        // ポップアップ
        button_adger_show.GetComponent<Image>().sprite = button_adger_show_ja;
        button_adger_itemget.GetComponent<Image>().sprite = button_adger_itemget_ja;
        button_soothsayer_pay.GetComponent<Image>().sprite = button_soothsayer_pay_ja;
        button_soothsayer_show.GetComponent<Image>().sprite = button_soothsayer_show_ja;
        // The popup question and reward label are plain Text, while its four buttons above are
        // sprites.
        adger_message.GetComponent<Text>().text = "まだ知らないレシピやレア鉱石を手に入れるために、動画広告を視聴するかい？";
        text_remuneration.GetComponent<Text>().text = "受け取れる報酬";

        // 注文画面
        button_order_nomal.GetComponent<Image>().sprite = button_order_nomal_ja;
        button_order_special.GetComponent<Image>().sprite = button_order_special_ja;
        button_back.GetComponent<Image>().sprite = button_back_ja;
        button_moreapps.GetComponent<Image>().sprite = button_moreapps_ja;

        // 設定画面
        setting_se.GetComponent<Text>().text = "サウンド";
        setting_music.GetComponent<Text>().text = "ミュージック";
        setting_lang.GetComponent<Text>().text = "言語";
        // If Application.version is "1.4", this shows "バージョン：1.4" with a full-width colon, while
        // LanguageEn shows "Version 1.4".
        app_version.GetComponent<Text>().text = "バージョン：" + Application.version;
        button_resume_home.GetComponent<Image>().sprite = button_resume_home_ja;

        // Runs last, after every label is set. GetComponent searches only this GameObject, so a
        // ManagerScript elsewhere is not found and this line throws.
        GetComponent<ManagerScript>().TodayDataUpdate();
    }

    public void LanguageEn() {

        // ホーム画面
        button_home.GetComponent<Image>().sprite = button_home_en;
        // Same targets as LanguageJa in nearly the same order. button_setting precedes
        // button_put_all here, which changes nothing since each line writes a different object.
        button_studio.GetComponent<Image>().sprite = button_studio_en;
        button_adventurer.GetComponent<Image>().sprite = button_adventurer_en;
        button_order.GetComponent<Image>().sprite = button_order_en;
        button_room.GetComponent<Image>().sprite = button_room_en;
        button_counter.GetComponent<Image>().sprite = button_counter_en;
        button_extension.GetComponent<Image>().sprite = button_extension_en;
        button_setting.GetComponent<Image>().sprite = button_setting_en;
        button_put_all.GetComponent<Image>().sprite = button_put_all_en;
        button_itemset.GetComponent<Image>().sprite = button_itemset_en;
        button_put_all_itemset.GetComponent<Image>().sprite = button_put_all_itemset_en;
        button_awards.GetComponent<Image>().sprite = button_awards_en;

        button_home_ledger.GetComponent<Image>().sprite = button_ledger_sales_en;
        button_home_ledger_back.GetComponent<Image>().sprite = button_back_en;
        button_home_awards_back.GetComponent<Image>().sprite = button_back_en;
        
        // English counterparts of the Japanese literals. The wording differs in length from the
        // Japanese, so the Text layout must fit both.
        item_popularity.GetComponent<Text>().text = "Item Popularity";
        item_returnsleep_list_window_comment.GetComponent<Text>().text = "Item sold in absence";
        home_ledger_title.GetComponent<Text>().text = "Sales";
        item_put_all_list_window_text.GetComponent<Text>().text = "Tap the icon to switch items to be placed.";
        awards_title.GetComponent<Text>().text = "Awards obtained";

        // アトリエ画面
        button_recipe.GetComponent<Image>().sprite = button_recipe_en;
        button_combi.GetComponent<Image>().sprite = button_combi_en;
        button_create.GetComponent<Image>().sprite = button_create_en;
        button_complete.GetComponent<Image>().sprite = button_complete_en;

        button_studio_ledger.GetComponent<Image>().sprite = button_ledger_works_en;
        button_studio_ledger_back.GetComponent<Image>().sprite = button_back_en;
        button_min.GetComponent<Image>().sprite = button_min_en;
        button_max.GetComponent<Image>().sprite = button_max_en;

        item_material_title.GetComponent<Text>().text = "Material";
        error_message.GetComponent<Text>().text = "Material shortage";

        studio_ledger_title.GetComponent<Text>().text = "Works";

        // 冒険家画面
        button_adventurer_request.GetComponent<Image>().sprite = button_adventurer_request_en;
        button_itemget.GetComponent<Image>().sprite = button_itemget_en;
        button_adventurer_ledger.GetComponent<Image>().sprite = button_ledger_gather_en;
        button_adventurer_ledger_back.GetComponent<Image>().sprite = button_back_en;

        adventure_collectingability.GetComponent<Text>().text = "Collecting ability";

        adventurer_ledger_title.GetComponent<Text>().text = "Gather";
        // Same loop as in LanguageJa but reads name_en, with the same requirement that
        // adventurer_ledger_sample hold at least maxarea entries.
        for (int i = 0; i < AdventurerScript.maxarea; i++) {
            adventurer_ledger_sample[i].GetComponent<Text>().text = AdventurerScript.area_data[i].name_en;
        }
 
        // ポップアップ
        button_adger_show.GetComponent<Image>().sprite = button_adger_show_en;
        button_adger_itemget.GetComponent<Image>().sprite = button_adger_itemget_en;
        button_soothsayer_pay.GetComponent<Image>().sprite = button_soothsayer_pay_en;
        button_soothsayer_show.GetComponent<Image>().sprite = button_soothsayer_show_en;

        // Same two Text targets as the Japanese popup block, with English literals.
        adger_message.GetComponent<Text>().text = "Do you want to watch a video ad in order to receive unknown recipes or rare crystals?";
        text_remuneration.GetComponent<Text>().text = "Reward";

        // 注文画面
        button_order_nomal.GetComponent<Image>().sprite = button_order_nomal_en;
        button_order_special.GetComponent<Image>().sprite = button_order_special_en;
        button_back.GetComponent<Image>().sprite = button_back_en;
        button_moreapps.GetComponent<Image>().sprite = button_moreapps_en;

        // 設定画面
        setting_se.GetComponent<Text>().text = "Sound";
        setting_music.GetComponent<Text>().text = "Music";
        setting_lang.GetComponent<Text>().text = "Language";
        // A space takes the place of the Japanese full-width colon before the version string.
        app_version.GetComponent<Text>().text = "Version " + Application.version;
        button_resume_home.GetComponent<Image>().sprite = button_resume_home_en;

        // Same closing refresh as LanguageJa, run only if every assignment above succeeded.
        GetComponent<ManagerScript>().TodayDataUpdate();
    }

    /// <summary>
    /// Only deactivates the object. Nothing in this class reactivates it, and neither language
    /// method changes its state.
    /// </summary>
    public void message_mimi_induce_off() {
        message_mimi_induce.SetActive(false);
    }
}
