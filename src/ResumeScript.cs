/*
 * Positions the shared camera, requests a rectangle ad through AdControl, and each time the object
 * is enabled picks a random hint for the mimi_text label from the static mimi_resume_message
 * table. The hint is chosen by drawing again until a draw is accepted: a switch keyed by the table
 * index rejects a hint when the game state it refers to no longer applies. That state can be a set
 * of item_data entries whose recipe flags are all true, fame of 400 or more, or a shop extension
 * level. The home button stores the current time in PlayerPrefs before handing control to
 * ManagerScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResumeScript : MonoBehaviour {
    /// <summary>
    /// Object carrying both the AdControl and ManagerScript components; Start, OnEnable and
    /// ButtonHomePush fetch the one they need with GetComponent on every call.
    /// </summary>
    public GameObject managerobject;
    /// <summary>
    /// Camera that Start and OnEnable move to ManagerScript.camera_pos and give
    /// ManagerScript.camera_field_of_view, so this screen uses the shared view.
    /// </summary>
    public Camera maincamera;
    /// <summary>
    /// Object whose Text component receives the chosen hint, in Japanese or English depending on
    /// ManagerScript.setting_lang.
    /// </summary>
    public GameObject mimi_text;

    // Start is called before the first frame update
    void Start() {
        // Unity calls OnEnable before Start on the first activation, so these three steps run
        // twice then; on later re-activations only OnEnable runs them.
        maincamera.transform.position = ManagerScript.camera_pos;
        // GetComponent<Camera>() returns the first Camera on the GameObject that maincamera
        // belongs to.
        maincamera.GetComponent<Camera> ().fieldOfView = ManagerScript.camera_field_of_view;
        // Also called from OnEnable, so the ad is requested every time this screen is opened.
        managerobject.GetComponent<AdControl>().RectangleShow();
    }

    /// <summary>
    /// Runs each time the object becomes active, so a fresh hint is drawn on every return to this
    /// screen, not only the first.
    /// </summary>
    private void OnEnable() {
        maincamera.transform.position = ManagerScript.camera_pos;
        maincamera.GetComponent<Camera> ().fieldOfView = ManagerScript.camera_field_of_view;
        managerobject.GetComponent<AdControl>().RectangleShow();

        // Index into mimi_resume_message chosen by the draw, and possibly overwritten with 26
        // below.
        int mimi_resume_message_id;
        bool f;
        int success_itemcounter;

        // f is only ever set to true inside the loop and never reset. Any true value ends the loop
        // at once, so a false left from a rejected draw carries correctly into the next draw.
        f = false;

        // Success combination count
        success_itemcounter	= 0;
        // Counts item_data entries whose recipe is true. Only the exact value 1 changes the
        // outcome below, where it forces message 26.
        for(int i = 0; i < ManagerScript.item_data.Length; i++) {
            if (ManagerScript.item_data[i].recipe) {
                success_itemcounter++;
            }
        }

        // Each pass draws an index, lets the switch decide whether it fits the current state, and
        // the loop ends only through the break when f is true. Indexes that fall to default always
        // pass, so every pass has a chance of ending the loop however much has been learned.
        do {
            // The int overload of Random.Range excludes its upper bound, so the id lies between 0
            // and mimi_resume_message.Length - 1 and always indexes a table entry.
            mimi_resume_message_id = Random.Range(0, mimi_resume_message.Length);
            // Case labels are positions in mimi_resume_message, so inserting or removing an entry
            // before a gated one shifts which hint each gate guards. A recipe gate passes while
            // any item_data entry it lists still has recipe false, and rejects the hint once all
            // of them are true.
            switch (mimi_resume_message_id) {
                // Example: entries 9 and 28 true but 40 false gives f true, and message 5 is
                // shown.
                case 5:
                    if (ManagerScript.item_data[9].recipe == false || ManagerScript.item_data[28].recipe == false || ManagerScript.item_data[40].recipe == false) {
                        f = true;
                    }
                    break;
                // Single-entry gates like this one pass only while that one entry, here 10, still
                // has recipe false.
                case 6:
                    if (ManagerScript.item_data[10].recipe == false) {
                        f = true;
                    }
                    break;
                case 7:
                    if (ManagerScript.item_data[25].recipe == false) {
                        f = true;
                    }
                    break;
                // Example: entry 23 true and 24 false makes f true, so message 8 is shown; with
                // both true the loop draws again.
                case 8:
                    if (ManagerScript.item_data[23].recipe == false || ManagerScript.item_data[24].recipe == false) {
                        f = true;
                    }
                    break;
                case 9:
                    if (ManagerScript.item_data[39].recipe == false) {
                        f = true;
                    }
                    break;
                case 10:
                    if (ManagerScript.item_data[53].recipe == false) {
                        f = true;
                    }
                    break;
                case 11:
                    if (ManagerScript.item_data[75].recipe == false) {
                        f = true;
                    }
                    break;
                case 12:
                    if (ManagerScript.item_data[80].recipe == false) {
                        f = true;
                    }
                    break;                    
                // Five-entry gate: with four of 87, 90, 91, 98 and 106 true, message 13 is still
                // eligible; it is rejected only when all five are true.
                case 13:
                    if (ManagerScript.item_data[87].recipe == false || ManagerScript.item_data[90].recipe == false || ManagerScript.item_data[91].recipe == false || ManagerScript.item_data[98].recipe == false || ManagerScript.item_data[106].recipe == false) {
                        f = true;
                    }
                    break;
                case 14:
                    if (ManagerScript.item_data[77].recipe == false || ManagerScript.item_data[84].recipe == false || ManagerScript.item_data[85].recipe == false || ManagerScript.item_data[86].recipe == false || ManagerScript.item_data[92].recipe == false || ManagerScript.item_data[96].recipe == false) {
                        f = true;
                    }
                    break;
                case 15:
                    if (ManagerScript.item_data[93].recipe == false) {
                        f = true;
                    }
                    break;                    
				// Gated on fame rather than recipes: at a fame of 399 message 17 passes, and at
				// 400 it is rejected and redrawn.
				case 17:
                    if (ManagerScript.fame < 400) {
                        f = true;
                    }
                    break;
                // Messages 20 and 21 pass while HomeScript.extension_lv is 0 or 1, and are
                // rejected from level 2 upward.
                case 20:
                    if (HomeScript.extension_lv < 2) {
                        f = true;
                    }
                    break;
                case 21:
                    if (HomeScript.extension_lv < 2) {
                        f = true;
                    }
                    break;
                // Message 24 passes only while extension_lv is below 1, and case 55 applies the
                // opposite test, so exactly one of the two is eligible at any level.
                case 24:
                    if (HomeScript.extension_lv < 1) {
                        f = true;
                    }
                    break;
                    
                // Entry 116 is also checked by case 44, so a true recipe there narrows both gates;
                // each gate still passes through its other listed entries.
                case 34:
                    if (ManagerScript.item_data[108].recipe == false || ManagerScript.item_data[109].recipe == false || ManagerScript.item_data[116].recipe == false) {
                        f = true;
                    }
                    break;
                // Entry 96 also appears in case 14, and entry 137 in both cases 51 and 58, so one
                // recipe can narrow several gates at once.
                case 35:
                    if (ManagerScript.item_data[96].recipe == false || ManagerScript.item_data[99].recipe == false) {
                        f = true;
                    }
                    break;
                case 36:
                    if (ManagerScript.item_data[100].recipe == false) {
                        f = true;
                    }
                    break;
                // Entries 161 and 162 are checked here and again by case 70; message 37 stays
                // eligible through entries 101 to 104 even after those two are true.
                case 37:
                    if (ManagerScript.item_data[101].recipe == false || ManagerScript.item_data[102].recipe == false || ManagerScript.item_data[103].recipe == false || ManagerScript.item_data[104].recipe == false || ManagerScript.item_data[161].recipe == false || ManagerScript.item_data[162].recipe == false) {
                        f = true;
                    }
                    break;

                case 38:
                    if (ManagerScript.item_data[107].recipe == false) {
                        f = true;
                    }
                    break;
                case 39:
                    if (ManagerScript.item_data[97].recipe == false) {
                        f = true;
                    }
                    break;
                case 40:
                    if (ManagerScript.item_data[110].recipe == false) {
                        f = true;
                    }
                    break;

                case 41:
                    if (ManagerScript.item_data[111].recipe == false) {
                        f = true;
                    }
                    break;
                case 42:
                    if (ManagerScript.item_data[112].recipe == false) {
                        f = true;
                    }
                    break;
                case 43:
                    if (ManagerScript.item_data[113].recipe == false) {
                        f = true;
                    }
                    break;
                // Reads entry 172, the highest index the switch uses, so item_data needs at least
                // 173 entries or drawing 44 throws IndexOutOfRangeException.
                case 44:
                    if (ManagerScript.item_data[114].recipe == false || ManagerScript.item_data[115].recipe == false || ManagerScript.item_data[116].recipe == false || ManagerScript.item_data[117].recipe == false || ManagerScript.item_data[118].recipe == false || ManagerScript.item_data[172].recipe == false) {
                        f = true;
                    }
                    break;
                // Entry 28 also gates case 5, which stays open while 9 or 40 is still false even
                // after 28 is true.
                case 45:
                    if (ManagerScript.item_data[28].recipe == false) {
                        f = true;
                    }
                    break;
                case 46:
                    if (ManagerScript.item_data[122].recipe == false) {
                        f = true;
                    }
                    break;
                case 47:
                    if (ManagerScript.item_data[119].recipe == false) {
                        f = true;
                    }
                    break;
                case 48:
                    if (ManagerScript.item_data[121].recipe == false) {
                        f = true;
                    }
                    break;
                case 49:
                    if (ManagerScript.item_data[120].recipe == false) {
                        f = true;
                    }
                    break;
                case 50:
                    if (ManagerScript.item_data[127].recipe == false) {
                        f = true;
                    }
                    break;
                case 51:
                    if (ManagerScript.item_data[128].recipe == false || ManagerScript.item_data[137].recipe == false) {
                        f = true;
                    }
                    break;
                case 52:
                    if (ManagerScript.item_data[129].recipe == false) {
                        f = true;
                    }
                    break;
                case 53:
                    if (ManagerScript.item_data[130].recipe == false) {
                        f = true;
                    }
                    break;
                case 54:
                    if (ManagerScript.item_data[131].recipe == false || ManagerScript.item_data[132].recipe == false) {
                        f = true;
                    }
                    break;
                // Reversed test: message 55 is accepted only once extension_lv reaches at least 1,
                // the complement of case 24.
                case 55:
                    if (HomeScript.extension_lv >= 1) {
                        f = true;
                    }
                    break;
                case 56:
                    if (ManagerScript.item_data[135].recipe == false) {
                        f = true;
                    }
                    break;
                case 57:
                    if (ManagerScript.item_data[136].recipe == false) {
                        f = true;
                    }
                    break;
                case 58:
                    if (ManagerScript.item_data[137].recipe == false) {
                        f = true;
                    }
                    break;
                case 59:
                    if (ManagerScript.item_data[145].recipe == false) {
                        f = true;
                    }
                    break;
                case 60:
                    if (ManagerScript.item_data[147].recipe == false) {
                        f = true;
                    }
                    break;
                case 61:
                    if (ManagerScript.item_data[148].recipe == false) {
                        f = true;
                    }
                    break;
                case 62:
                    if (ManagerScript.item_data[149].recipe == false) {
                        f = true;
                    }
                    break;
                case 63:
                    if (ManagerScript.item_data[150].recipe == false) {
                        f = true;
                    }
                    break;
                case 64:
                    if (ManagerScript.item_data[151].recipe == false) {
                        f = true;
                    }
                    break;
                case 65:
                    if (ManagerScript.item_data[152].recipe == false) {
                        f = true;
                    }
                    break;
                case 66:
                    if (ManagerScript.item_data[153].recipe == false) {
                        f = true;
                    }
                    break;
                // Example: 156 true and 157 false gives f true and message 67 is shown; with both
                // true the loop draws another index.
                case 67:
                    if (ManagerScript.item_data[156].recipe == false || ManagerScript.item_data[157].recipe == false) {
                        f = true;
                    }
                    break;
                case 68:
                    if (ManagerScript.item_data[159].recipe == false) {
                        f = true;
                    }
                    break;
                case 69:
                    if (ManagerScript.item_data[160].recipe == false) {
                        f = true;
                    }
                    break;
                case 70:
                    if (ManagerScript.item_data[161].recipe == false || ManagerScript.item_data[162].recipe == false) {
                        f = true;
                    }
                    break;
                case 71:
                    if (ManagerScript.item_data[165].recipe == false || ManagerScript.item_data[166].recipe == false) {
                        f = true;
                    }
                    break;
                case 72:
                    if (ManagerScript.item_data[167].recipe == false || ManagerScript.item_data[168].recipe == false) {
                        f = true;
                    }
                    break;
                // 73 is the highest gated label; any index above it reaches default.
                case 73:
                    if (ManagerScript.item_data[169].recipe == false || ManagerScript.item_data[170].recipe == false) {
                        f = true;
                    }
                    break;
                // Every index without a case, such as 0 to 4, 16, 18 or 26, is accepted on its
                // first draw.
                default:
                    f = true;
                    break;
            }

            // Only tutorial is executed in initial state
            if (success_itemcounter == 1) {
                mimi_resume_message_id = 26;
                f = true;
            }


            if (f) {
                // setting_lang 0 selects message_ja; any other value uses message_en.
                if (ManagerScript.setting_lang == 0) {
                    mimi_text.GetComponent<Text>().text = mimi_resume_message[mimi_resume_message_id].message_ja;
                } else {
                    mimi_text.GetComponent<Text>().text = mimi_resume_message[mimi_resume_message_id].message_en;
                }
                // The only exit from the do-while loop.
                break;
            }
        } while(true);
    }

    // Update is called once per frame
    void Update() {
    }

    /// <summary>
    /// Records when the player left this screen, then lets ManagerScript handle the move home.
    /// </summary>
    public void ButtonHomePush() {
        // DateTime.ToString() with no format uses the current culture, so the stored text is in
        // that culture's date and time format.
        PlayerPrefs.SetString ("ResumeTime", System.DateTime.Now.ToString ());
        // The key is saved before this call, so it is already written when ManagerScript's handler
        // runs.
        managerobject.GetComponent<ManagerScript> ().ButtonHomePush ();
    }

    /// <summary>
    /// The constructor takes English first and Japanese second. New entries must follow the
    /// constructor order.
    /// </summary>
    public struct MimiResumeMessageData {
        /// <summary>
        /// Text shown when setting_lang is not 0.
        /// </summary>
        public string message_en;
        /// <summary>
        /// Text shown when setting_lang is 0.
        /// </summary>
        public string message_ja;

        public MimiResumeMessageData(string message_en_, string message_ja_) {
            message_en = message_en_;
            message_ja = message_ja_;
        }
    };

    /// <summary>
    /// Static table shared by all instances. An entry's index is the message id drawn in OnEnable
    /// and matched by the switch labels, and its Length bounds the draw. Entries appended without a
    /// case therefore reach default and are shown whenever drawn.
    /// </summary>
    public static MimiResumeMessageData[] mimi_resume_message = new MimiResumeMessageData[] {
        new MimiResumeMessageData("Although it seems like trash like from a failure with combining won't sell, actually it can be sold as an item.","合成に失敗したガラクタって売れなさそうだけど、じつは商品として売ることができるんだ"),
        new MimiResumeMessageData("As herbs are popular, they sell well.","やくそうは人気なのでよく売れるよ"),
        new MimiResumeMessageData("While you're gone I'll mind the shop. ","留守中はぼくが店番しておくよ"),
        new MimiResumeMessageData("Items sell when you're not in the store, but folks will tell ya they sell better when you're there.","店主が店にいないときも商品は売れるけど、店にいるときのほうがよく売れるよ"),
        new MimiResumeMessageData("Be careful how ya process your items, 'cuz if you make a mistake, you'll be left with junk, no matter how high the original value. ","合成に失敗すると、どんなに高価なものもがらくたになるよ"),
        new MimiResumeMessageData("Glass containers can be used to store liquids. You can put delicious drinks made from grapes in it, or perfumethings like that.","ガラスは容器として使えるよ。ぶどうで作ったおいしい飲みものとか、香水とかね"),    
        new MimiResumeMessageData("Butter's made from milk and salt. ","バターはミルクと塩からできているよ"),
        new MimiResumeMessageData("You'll need wheat and milk to make bread. ","パンには麦とミルクが使われているようだね"),
        new MimiResumeMessageData("Honey comb and fruit go together to make jam. ","はちの巣とフルーツでジャムができるよ"),
        new MimiResumeMessageData("You can make soap from charcoal and essential oil, ya know.","炭で燃やしたものと精油を混ぜると石鹸ができるよ"),
        new MimiResumeMessageData("You can make dishes from fish and wheat, ya know.","魚と麦で料理ができるよ"),
        new MimiResumeMessageData("You can make meat pie from meat and wheat, ya know.","けもの肉と麦でミートパイが作れるよ"),
        new MimiResumeMessageData("Didn't you know that if you put fruits together, you can make juice?","フルーツを合わせるとジュースになるよ"),    
        new MimiResumeMessageData("You can cook food by roasting it over charcoal, ya know.","食べものを炭で焼いて料理できるよ"),
        new MimiResumeMessageData("Healing herbs can be used for cooking too.","やくそうは料理にも使えるよ"),
        new MimiResumeMessageData("I heard it's all the rage right now to wash your face with a mixture of honey and salt.","はちみつと塩を混ぜたもので顔を洗うのがはやっているらしいよ"),
        new MimiResumeMessageData("The red star at the top of the screen represents your reputation. It goes up when  you sell items.","画面上の赤い星印は名声の値だよ。商品を売ると上がっていくよ"),
        new MimiResumeMessageData("The better your reputation, the more adventurers you can hire!","名声が上がると雇える冒険者が増えるよ"),
        new MimiResumeMessageData("You can hold up to 99 of the same item. You can't hold any more than that—don't forget!","商品は１つの種類で最大９９個持てるよ。それ以上は持てないから注意してね"),
        new MimiResumeMessageData("More counters means more room to place items.","売場を増やすと一度にたくさんの商品が置けるよ"),
        new MimiResumeMessageData("If you run out of room for counters in your shop, you can expand it!","売場を増やして店が狭くなったら、店を増築できるよ"),
        new MimiResumeMessageData("You can expand your shop several times.","お店の増築は何回かできるよ"),
        new MimiResumeMessageData("Once you've filled an order, don't forget to collect your payment.","オーダーを達成したら報酬を受け取るのを忘れずにね"),
        new MimiResumeMessageData("When you complete a customer's order, your reputation improves!","お客さんからのオーダーを達成すると名声も上がるよ"),
        new MimiResumeMessageData("When you expand your shop, your reputation improves!","お店を増築すると名声も上がるよ"),    
        new MimiResumeMessageData("Some items sell better than others.","商品には売れやすいものや売れにくいものがあるよ"),
        new MimiResumeMessageData("When you combine items successfully, you get a new recipe!","アイテムの組み合わせが成功するとレシピとして追加されるよ"),
        new MimiResumeMessageData("If you have enough materials, you can even make several items at once.","材料がたくさんあれば、いくつもまとめて作ることができるよ"),
        new MimiResumeMessageData("Tap an item on a counter to swap it out for a different item.","売場に置いた商品をタッチして、違う商品を選ぶと置きかえができるよ"),
        new MimiResumeMessageData("Tap an item on a counter and select the \"Remove\" button to remove it.","売場に置いた商品をタッチして、撤去ボタンを押すと売るのをやめれるよ"),
        new MimiResumeMessageData("If you're unable to fill a customer's order, they're bound to come back with the same order later.","お客さんからのオーダーを達成できなくても、そのうちまた同じ依頼がくると思うよ"),
        new MimiResumeMessageData("The bar owner knows a lot of useful things, so it might be a good idea to talk to him.","酒場のマスターはいろいろなことを知っているから、話をしてみるといいと思うよ"),
        new MimiResumeMessageData("Customers can't make purchases from counters while you're swapping items around.","お客さんは商品の入れ替え中の売場からは買えないよ"),    
        new MimiResumeMessageData("My name's Mimi. I'm a boy, though!","ぼくの名前はミミだよ。オスなんだけどね"),
        new MimiResumeMessageData("You can make ring from silver, ya know.","銀塊から指輪が作れるよ"),
        new MimiResumeMessageData("You can make ham or sausage from meat, ya know.","ハムやソーセージはけもの肉から作れるよ"),
        new MimiResumeMessageData("They say that you need fresh water in order to make tasty ale.","美味しいビールを作るコツは新鮮な水が重要らしいよ"),
        new MimiResumeMessageData("There are dishes made with all kinds of things between slices of bread.","パンにいろんなものを挟んだ料理があるよ"),    
        new MimiResumeMessageData("If you let wood soak up a flammable liquid, you get a torch.","木に燃えるものを染み込ませるとたいまつになるよ"),
        new MimiResumeMessageData("You can make stew from meats, ya know.","けもの肉は煮込んでも美味しいよ"),
        new MimiResumeMessageData("You can make bow from wood, ya know.","木材から弓が作れるよ"),

        new MimiResumeMessageData("You can make wreath from vine, ya know.","木のつるからリースが作れるよ"),
        new MimiResumeMessageData("You can make sandpaper from sand, ya know.","砂からサンドペーパーが作れるよ"),
        new MimiResumeMessageData("You can make hourglass from sand, ya know.","砂を使った時間をはかる道具があるらしいよ"),
        new MimiResumeMessageData("You can make some magic items with spirit stone, ya know.","精霊石から色々な魔法のアイテムが作れるよ"),
        new MimiResumeMessageData("You can make ointment from herb, ya know.","やくそうからきず薬が作れるよ"),
        new MimiResumeMessageData("Have you heard of match?","マッチという火をつける道具があるよ"),
        new MimiResumeMessageData("You can make a sweet drink with milk.","ミルクを使った甘い飲み物があるよ。"),
        new MimiResumeMessageData("You can make liquor from honeycomb, ya know.","はちみつを使ったお酒があるよ"),
        new MimiResumeMessageData("You can make liquor from apple, ya know.","りんごを使ったお酒があるよ"),
        new MimiResumeMessageData("The medicinal herbs and iron will react and produce black ink.","薬草の成分と鉄が反応して黒いインクができるよ"),
        new MimiResumeMessageData("Pen tips made of gold have a smooth feel when writing.","金で作られたペン先は書き味が滑らかだよ"),        
        new MimiResumeMessageData("You can make candle from rope, ya know.","ロープはろうそくの芯に使えるよ"),
        new MimiResumeMessageData("The beeswax you can get from a honeycomb is an ingredient in moisture balm.","はちの巣からとれるミツロウは美容クリームの材料になるよ"),
        new MimiResumeMessageData("You can use flowers to make two different kinds of potpourri, so that people can enjoy their scents.","花を原料とした香りを楽しむポプリが2種類できるよ"),
        new MimiResumeMessageData("Meow! I will help you when \"Place at once\" button is pressed.","僕が売場にアイテム置くのを手伝うよ。\n一括配置ボタンを押してね。"),
        new MimiResumeMessageData("You can make feather crown from feather and beast hide, ya know.","鳥のはねとけものの皮で羽根かんむりができるよ"),
        new MimiResumeMessageData("You can make feather hair clip from feather and silver ingot, ya know.","鳥のはねと銀で羽根のかみかざりができるよ"),
        new MimiResumeMessageData("You can make quill pen from feather and gold ingot, ya know.","鳥のはねと金で羽根ペンができるよ"),
        new MimiResumeMessageData("Bread tastes delicious with honey, doesn't it?","パンにはちみつをかけると美味しいよね"),
        new MimiResumeMessageData("You can make brush from wool, ya know.","羊毛でブラシが作れるよ"),
        new MimiResumeMessageData("You can make feather hat from feather and wool, ya know.","鳥のはねと羊毛で羽根ぼうしができるよ"),
        new MimiResumeMessageData("You can make fur coat from wool, ya know.","羊毛で毛皮のコートが作れるよ"),
        new MimiResumeMessageData("You can make salt lamp from salt, ya know.","岩塩で岩塩ランプが作れるよ"),
        new MimiResumeMessageData("You can make magic lamp from spirit stone, ya know.","精霊石で魔法のランプが作れるよ"),
        new MimiResumeMessageData("You can make cookie from butter, ya know.","バターからクッキーが作れるよ"),
        new MimiResumeMessageData("You can make meuniere from butter, ya know.","バターからムニエルが作れるよ"),
        new MimiResumeMessageData("You can make smoked foods from wood, ya know.","木材を使うとくん製の料理ができるよ"),
        new MimiResumeMessageData("I hear tell that a feather purified with holy water becomes a angel wings.","鳥のはねを聖水で清めると天使の翼という魔法のアイテムができるそうだよ"),
        new MimiResumeMessageData("Have you heard of apple bread? It’s delicious.","りんごパンって知ってる？おいしいんだよ"),
        new MimiResumeMessageData("Bread and jam go so well together.","ジャムはパンによくあうよね"),
        new MimiResumeMessageData("If you put water in a glass container, you'll get a water tank. I bet it'd be fun to keep fish in there.","ガラスの容器に水を入れると水槽ができるよ。そこに魚を飼うと楽しそうだね"),
        new MimiResumeMessageData("Apparently you can keep food for a really long time in a metal container.","食品を金属の容器に入れて長期保存できるようだよ"),
        new MimiResumeMessageData("I hear you can make a tasty alcoholic drink by distilling grapes or wheat and putting them in a barrel.","ぶどうや麦を蒸留して樽に入れると美味しいお酒ができるそうだよ"),

    };
}
