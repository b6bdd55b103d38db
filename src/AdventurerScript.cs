/*
 * Runs the adventurer screen of a shop game. It unlocks adventurers as fame rises, sends a chosen
 * one to an area on a paid, timed trip, and hands out randomly drawn items when the adventurer
 * returns. Static tables hold the adventurer, area and shopkeeper-message data, and each
 * adventurer's state value drives what is shown: Update refreshes the scene through
 * AdventurerUpdate every frame, moves the countdown sliders, and calls AdventurerGohome once a
 * trip's return time has passed. Clicks lead through SelectAdventurer, SelectMap and
 * ButtonRequestPush to send an adventurer out, and through SelectAreaAdventurer, AdventurerItemget
 * and ButtonItemgetPush to collect the items. The selected adventurer and area are shared static
 * indices where -1 means none, and saving is handed to ManagerScript on disable, pause and quit.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/// <summary>
/// Scene objects are found by name with the adventurer id appended, as "Adventurerobj" + id under
/// AdventurerMember, AreaAdventurerMember and ItemgetAdventurerMember, and "AdventurerParameter" +
/// id under AreaAdventurerParameter. Each root therefore needs one correctly named child for every
/// entry of adventurer_data, or transform.Find returns null and the following .gameObject access
/// throws.
/// </summary>
public class AdventurerScript : MonoBehaviour
{

    public static readonly int maxadventurer = 8;    //冒険者の最大数
    public static readonly int maxarea = 6;   // 最大エリア数

    /// <summary>
    /// AdventurerGohome always keeps the draws for loop indices 0 through minareaitem, so with 3
    /// every returning adventurer brings back at least 4 items. Later indices pass only a
    /// collecting-ability roll.
    /// </summary>
    public static readonly int minareaitem = 3;   //エリアごとの最低アイテム数
    /// <summary>
    /// Sets the number of draw iterations in AdventurerGohome, and so the most items one trip can
    /// yield. It also sizes each adventurer's getitem list up front.
    /// </summary>
    public static readonly int maxareaitem = 25;  //エリアごとの最大アイテム数

    private bool debug_flag = false;

    public Camera maincamera;
    public GameObject managerobject;
    public GameObject camera_pos_base;   //基本カメラ位置
    public GameObject camera_pos_map_select;     //マップ選択時カメラ位置

    public GameObject AdventurerMember;  //冒険者
    public GameObject AreaAdventurerMember; //エリアを冒険中の冒険者
    public GameObject AreaAdventurerParameter; //冒険者パラメータ
    /// <summary>
    /// Index into adventurer_data for the adventurer whose window is open, with -1 meaning none. It
    /// is static, so every instance shares it. OnEnable, the select and close handlers and
    /// ButtonRequestPush reset it to -1 before or after use.
    /// </summary>
    public static int select_adventurer = 0;    //選択している冒険者

    public GameObject select_adventurer_window;     //冒険者選択ウィンドウ
    public GameObject adventurer_name;       //冒険者名前
    public GameObject adventure_area_map;    //冒険可能マップ
    public GameObject adventure_collectingability;  //アイテム収集力
    public GameObject adventurer_coin;       //冒険に行かせる金額

    public GameObject select_area_adventurer;       //冒険中の冒険者選択ウィンドウ
    public GameObject area_adventurer_name;          //冒険中の冒険者名前
    public GameObject area_adventurer_map;           //冒険中の冒険者冒険中のエリア名
    public GameObject area_adventurer_time;          //冒険中の冒険者冒険中の残り時間

    /// <summary>
    /// Set by SelectAdventurer to whether the selected adventurer's price fits ManagerScript.coin.
    /// ButtonAdventurerPush reads it to decide whether to close the selection window.
    /// </summary>
    public bool adventurer_go_area_flag;    //冒険者を派遣できるかどうか

    public GameObject button_adventurer;    //派遣ボタン

    public GameObject item_list_window;     //獲得アイテム一覧ウィンドウ
    public GameObject getitem_list; //獲得アイテムリスト
    public GameObject master_message_window;   //店長の独り言ウィンドウ
    public GameObject master_message; //店長1
    public GameObject areaadventurer_cover;     //冒険中の冒険者カバー
    public GameObject ItemgetAdventurerMember;   //アイテムゲット冒険者
    public GameObject areaadventurer_bg;    //冒険中の冒険者背景

    public GameObject soothsayerparticle;   //占い師パーティクル
    public GameObject dtext;    //占い師台詞


    public GameObject map_select;     //マップ選択画面
    public GameObject map_point_layer;  //マップポイントレイヤー
    public GameObject select_map_window;  //マップ情報ウィンドウ
    public GameObject map_name;         // マップ名
    public GameObject map_time;         // マップ移動にかかる時間
    /// <summary>
    /// Index into area_data chosen through SelectMap, with -1 meaning no destination.
    /// ButtonRequestPush refuses to send anyone while it is -1, and every close or reselect of the
    /// adventurer window resets it.
    /// </summary>
    public static int select_area = 0;   //選択しているエリア

    public GameObject button_back;            //お店に戻る

    /// <summary>
    /// Loaded from Resources in OnEnable. AdventurerItemget matches each sprite's name against an
    /// item's spname to pick the icon.
    /// </summary>
    private Sprite[] item_sprites;     //アイテム画像配列
    private Sprite[] uitex_sprites;  //UIテクスチャ画像配列

    /// <summary>
    /// Ids of adventurers in state 2 or 3, in ascending id order. AdventurerUpdate clears and
    /// rebuilds the list every frame, so an Add or Remove done elsewhere only lasts until the next
    /// Update. Update uses a member's position in this list to offset its model.
    /// </summary>
    public List<int> area_adventurer_sort = new List<int>(); //冒険者派遣中のIDのソート

    //for animation
    public AnimationCurve animCurve = AnimationCurve.Linear(0, 0, 1, 1);	// アニメーションカーブ変数

    public Vector3 inPosition = new Vector3(740.0f, 0.0f, 0.0f);	// ウィンドウIn位置
    public Vector3 outPosition = new Vector3(0.0f, 0.0f, 0.0f);	// ウィンドウOut位置
    private float duration = 0.5f;	// 待機時間

    /// <summary>
    /// Remembers that a pause save has already run, so repeated pause notifications do not save
    /// again until the app has resumed.
    /// </summary>
    private bool pause_flag = false;      //ポーズ判定用

    //Audio
    public AudioSource au;	// AudioSourceコンポーネント格納用
    public AudioClip button_push_sound;	// ボタン用サウンド格納用
    public AudioClip button_cancel_sound;	// キャンセルボタン用サウンド格納用
    public AudioClip item_get_sound;		//アイテムゲット用サウンド格納用
    public AudioClip add_adventurer_sound;
    public GameObject christmastree;

    //冒険者データ
    public struct AdventurerData
    {
        //ID
        public int id;
        //名前
        public string name_en;
        public string name_ja;
        /*
        state
        0:冒険者不在
        1:冒険者はお店にいる
        2:冒険者は冒険中
        3:冒険者は帰宅済み
        */
        public int state;
        //解放名声
        public int release_fame;
        //派遣に必要な金
        public int price;
        //アイテム収集力
        public int collectingability;
        //冒険中のエリアID
        public int nowarea_id;
        //行けるエリア
        public bool[] possiblearea;
        //冒険開始時間
        public DateTime starttime;
        //帰宅時間
        public DateTime gohometime;
        //獲得アイテム
        public List<int> getitem;
        //最後に行ったマップ
        public int last_area;
        /// <summary>
        /// Builds an entry with no trip in progress: the times are zero ticks (DateTime.MinValue),
        /// no area is allowed, getitem is empty, and last_area is -1. For example
        /// (3,…,0,50,150,35,-1) gives id 3, state 0, unlocked at fame 50, price 150 coins,
        /// collecting ability 35, no current area. Allowed areas are granted afterwards in Start.
        /// </summary>
        public AdventurerData(int i, string e, string j, int s, int rf, int p, int ca, int nai)
        {
            id = i;
            name_en = e;
            name_ja = j;
            state = s;
            release_fame = rf;
            price = p;
            collectingability = ca;
            nowarea_id = nai;
            starttime = new DateTime(0);
            gohometime = new DateTime(0);
            possiblearea = new bool[AdventurerScript.maxarea];
            for (int i2 = 0; i2 < AdventurerScript.maxarea; i2++)
            {
                possiblearea[i2] = false;
            }
            // The capacity matches maxareaitem because AdventurerGohome adds at most one item per
            // loop iteration, and the loop runs maxareaitem times.
            getitem = new List<int>(AdventurerScript.maxareaitem);
            // -1 means the adventurer has never been sent out. SelectAdventurer only preselects
            // last_area when it is not -1 and is still an allowed area.
            last_area = -1;
        }
        /// <summary>
        /// Marks an area index as reachable. The id must be between 0 and maxarea - 1, or the array
        /// access throws IndexOutOfRangeException. Because this is a struct, the change lands in
        /// the table only when called on an array element directly, as Start does.
        /// </summary>
        public void possibleareaset(int id)
        {
            possiblearea[id] = true;
        }

        /// <summary>
        /// Changes the state field of the struct instance it is called on. Called through an array
        /// element, that is the stored entry; called on a local variable, it is only that copy.
        /// </summary>
        public void setstate(int s)
        {
            state = s;
        }
    }

    //エリア情報
    public struct AreaData
    {
        public int id;   //ID
        public string name_en; //英語名
        public string name_ja; //日本語訳
        /// <summary>
        /// Trip length in seconds. ButtonRequestPush adds it to the current time to get gohometime,
        /// and SelectMap splits it into hours, minutes and seconds for display.
        /// </summary>
        public int time;  //向かるのにかかる時間(秒)
        /// <summary>
        /// AdventurerGohome skips any draw whose loop index is above this value. With 25 here and
        /// loop indices running 0 to 24, the bound matches maxareaitem.
        /// </summary>
        public int item_max;  //獲得できる最大アイテム数
        public AreaData(int i, string e, string j, int t, int im)
        {
            id = i;
            name_en = e;
            name_ja = j;
            time = t;
            item_max = im;
        }
    }

    /// <summary>
    /// Indexed by id, and each entry's id equals its array position, which the "Adventurerobj" + id
    /// lookups rely on. The columns after the names are state, release fame, price, collecting
    /// ability and current area. For example, the last entry unlocks at fame 10 but costs 800 coins
    /// and has ability 100, so every one of its later draws succeeds.
    /// </summary>
    public static AdventurerData[] adventurer_data = new AdventurerData[]{
        //デリック(赤)
        new AdventurerData(0,"Derrick","デリック",0,0,0,0,-1),//name,state
        //ジャイルズ(青)
        new AdventurerData(1,"Giles","ジャイルズ",0,10,50,15,-1),
        //ローレッタ(緑)
        new AdventurerData(2,"Loretta","ローレッタ",0,20,100,25,-1),
        //アベル(黄)
        new AdventurerData(3,"Abel","アベル",0,50,150,35,-1),
        //リンゼイ(紫)
        new AdventurerData(4,"Lynsey","リンゼイ",0,100,200,45,-1),
        //レオ(橙)
        new AdventurerData(5,"Leo","レオ",0,200,300,55,-1),
        //アイヴァン(赤)
        new AdventurerData(6,"Ivan","アイヴァン",0,400,400,65,-1),
        //ブレット(緑)
        new AdventurerData(7,"Bret","ブレット",0,10,800,100,-1)
    };

    //エリアデータ
    public static AreaData[] area_data = new AreaData[]{
        //ノウスの森
        new AreaData(0,"Novus Forest","ノウスの森",60,25),
        //アルシュ湖
        new AreaData(1,"Arche Lake","アルシュ湖",600,25),
        //ラクリマ川
        new AreaData(2,"Lacrima River","ラクリマ川",1800,25),
        //シレナ浜
        new AreaData(3,"Sirena Beach","シレナ浜",3600,25),
        //ヴェルデの丘
        new AreaData(4,"Verde hill","ヴェルデの丘",7200,25),
        //ファーエ山
        new AreaData(5,"Mountain Fare","ファーエ山",10800,25)
    };

    //店長の独り言データ
    public struct MasterMessageData
    {
        public string message_en;
        public string message_ja;
        /// <summary>
        /// Set to true by SelectMaster when the message is shown. Nothing in this class reads it
        /// back.
        /// </summary>
        public bool view_flag;
        public MasterMessageData(string e, string j)
        {
            message_en = e;
            message_ja = j;
            view_flag = false;
        }
    }

    /// <summary>
    /// SelectMaster picks a message by its array index and gates many indices on recipe flags in
    /// ManagerScript.item_data. Inserting or reordering entries shifts which recipe check applies
    /// to which message.
    /// </summary>
    public static MasterMessageData[] master_message_data = new MasterMessageData[]
    {
        new MasterMessageData("Derrick, there, is a novice Adventurer. ","デリックは駆け出しの冒険者だよ" ),
        new MasterMessageData("As your Fame rises, more Adventurers will come to ya for work.","名声が上がると雇える冒険者が増えるよ"),
        new MasterMessageData("Items sell when you're not in the store, but folks will tell ya they sell better when you're there.","商品は店に居ない時も売れるけど、店主が店にいるときのほうが良く売れるみたいだよ"),
        new MasterMessageData("A strong Adventurer will venture out farther than others, but they'll also cost ya more.","強い冒険者は遠くにも行けるけど、その分雇う金額が高くなるよね"),
        new MasterMessageData("Be careful how ya process your items, 'cuz if you make a mistake, you'll be left with junk, no matter how high the original value. ","加工に失敗するとどんなに高価な物もがらくたになるよ"),
        new MasterMessageData("Glass containers can be used to store liquids. ","ガラスは液体の容器として使えるよ"),
        new MasterMessageData("You can write letters on paper using ink.","インクを使うと紙に字がかけるね"),
        new MasterMessageData("Butter's made from milk and salt. ","バターはミルクと塩からできているよ"),
        new MasterMessageData("If you combine charcoal with sulfur, you'll have one heck  of a dangerous item on your hands. Add a iron to make it even more dangerous. ","硫黄と炭を合わせると危険なものができるよ。それを鉄と合わせるとさらに危険だね"),
        new MasterMessageData("Put metal together with ore and charcoal to make metal ingots. ","金属の鉱石と炭で金属のインゴットができるよ"),
        new MasterMessageData("Honey comb and fruit go together to make jam. ","はちの巣とフルーツをあわせるとジャムができるよ"),
        new MasterMessageData("You'll need wheat and milk to make bread. ","パンには麦とミルクがつかわれているようだね"),
        new MasterMessageData("I always like to have grapes with bread, myself.","僕はぶどうパンが好きだよ"),
        new MasterMessageData("You can make pie from fruits and wheat, ya know.","フルーツと麦でパイができるよ"),
        new MasterMessageData("You can make paper from water and wood, ya know.","水と木材で紙ができるよ"),
        new MasterMessageData(" I hear tell you that if you put  wood and iron together, you can make weapon. ","木と鉄で武器が作れるみたいだよ"),
        new MasterMessageData("Iron and silver together sounds like a strong combination, don't ya think? ","鉄と銀を組み合わせると強そうだよね"),
        new MasterMessageData("They say if you purify water of Arche lake with crystal, you can make an offering to the Gods. ","アルシュ湖の水をクリスタルで清めたものを神様に供えるらしいよ"),
        new MasterMessageData("I hear tell that a broadsword purified with holy water becomes a sacred sword. ","ブロードソードを聖水で清めると神聖な剣ができるそうだよ"),
        new MasterMessageData("Decorate a sacred sword with  precious gemstones and  you can make a legendary sword, ya know,","セイクリッドソードに高級な宝石をあわせると伝説の剣ができるらしい"),
        new MasterMessageData("If you have Verde flower and water of Arche lake, you can create the essential oils used to make perfume. ","ヴェルデ花とアルシュ湖の水で香水の原料の精油ができるよ"),
        new MasterMessageData("You can make soap from charcoal and essential oil, ya know.","炭で燃やしたものと精油を混ぜると石鹸ができるよ"),
        new MasterMessageData("You can make short sword from iron and crystal, ya know.","鉄とクリスタルでショートソードが作れるよ"),
        new MasterMessageData("You can make Gladius from short sword and silver, ya know.","ショートソードと銀で強い短剣が作れるよ"),
        new MasterMessageData("Rumor has it that with Gladius and Gold, you can make a legendary short sword. ","グラディウスと金で伝説の短剣が作れるそうだよ"),
        new MasterMessageData("I'll bet you can make some really expensive items by combining Gold and Diamonds. ","金とダイヤモンドを合わせると高価なアイテムが作れそうだよね"),
        new MasterMessageData("You can make antidotal herb from Ointment and Verde flower, ya know.","きず薬にヴェルデ花を加えると毒消し薬になるよ"),
        new MasterMessageData("Adding Iron to a Boomerang is sure to make it a lot stronger.","ブーメランに鉄をつけると更に強くなりそうだね"),
        new MasterMessageData("Did you know you can make a wizard's magic rod by combining Wood and Silver?","木材と銀をあわせると魔法使い用のロッドが作れるよ"),
        new MasterMessageData("Listen here. If you add valuable elements like Crystal,Gold, and Diamond to a Rod, it'll power up. ","ロッドにクリスタルや金やダイヤ等の高価な素材を加えるとパワーアップするよ"),
        new MasterMessageData("You can make rope from vine and wood, ya know.","木のつると木材でロープが結えるよ"),
        new MasterMessageData("You can make dishes from fish and wheat, ya know.","魚と麦で料理ができるよ"),
        new MasterMessageData("Nothin' beats two slices of bread with some meat in between. Yum.","肉をパンで挟んで食べると美味しいよね"),
        new MasterMessageData("You can make gold key from gold and crystal, ya know.","金とクリスタルで金の鍵ができるよ"),
        new MasterMessageData("Leather armor is the base for all other armor, ya know. Why not try combining it with some metal and see what you get?","革の防具は全ての防具の元になるよ。試しに金属と組み合わせてみれば？"),
        new MasterMessageData("You can make leather shoes from beast hide and vine, ya know.","けもの皮と木のつるで革の靴になるよ"),
        new MasterMessageData("You can make leather armour from beast hide and gold, ya know.","けもの皮と金で革の鎧になるよ"),
        new MasterMessageData("You can make leather helmet from beast hide and silver, ya know.","けもの皮と銀で革の兜になるよ"),
        new MasterMessageData("You can make leather shield from beast hide and iron, ya know.","けもの皮と鉄で革の盾になるよ"),
        new MasterMessageData("You can make bag from rope and beast hide, ya know.","ロープとけもの皮でカバンが作れるよ"),
        new MasterMessageData("You can make meat pie from meat and wheat, ya know.","けもの肉と麦でミートパイが作れるよ"),
        new MasterMessageData("You can make spirit stone from crystal and holy water, ya know.","クリスタルと聖水で精霊石が作れるよ"),
        new MasterMessageData("You can make recovery herb from herb and Verde flower, ya know.","薬草とヴェルデ花で回復ハーブが作れるよ"),
        new MasterMessageData("You can make drum from beast hide and wood, ya know.","けもの皮と木材で太鼓が作れるよ"),
        new MasterMessageData("You can make grappling hook from rope and iron, ya know.","ロープと鉄で鉤縄が作れるよ"),
        new MasterMessageData("Didn't you know that if you put fruits together, you can make juice?","フルーツを合わせるとジュースになるよ"),
        new MasterMessageData("Some Adventurers will do work for you even if your fame is low, as long as you pay the right price. ","冒険者によっては名声が低くとも高い金額を出せば依頼できる人もいるよ"),
        new MasterMessageData("Adventurers with high ability will bring ya back lots of items at once.","能力の高い冒険者は一度にたくさんのアイテムを持って帰って来れるよ"),
        new MasterMessageData("The maximum number of items is 99 pieces. You can not accept any more.","アイテムの最大数は９９個だよ。それ以上は受け取れないよ。"),
        new MasterMessageData("You can make glass from sand and charcoal, ya know.","砂を加熱することでガラスが作れるよ"),
        new MasterMessageData("You can make pencil from wood and charcoal, ya know.","木材で炭を挟むとえんぴつが作れるよ"),
        new MasterMessageData("When you want various food ingredients, you should go to the Arche lake.","いろんな種類の食材が欲しいときはアルシュ湖へ行くといいよ"),
        new MasterMessageData("You can get minerals in the mountain, but sometimes you can get them in the river.","鉱物は山で取れるけど、たまに川でも拾えるよ"),
        new MasterMessageData("There are beehives in the Novus Forest.","ノウスの森にはハチの巣があるよ"),
        new MasterMessageData("You'll find fish in places where there's water.","魚は水のあるところへ行くといるよ"),
        new MasterMessageData("You can go fishing in the Arche lake, but I recommend the Lacrima river or the Sirena beach.","釣りに行くならアルシュ湖でもいいけど、ラクリマ川やシレナ浜がオススメだね"),
        new MasterMessageData("It seems various things are washed up on the Sirena beach.","シレナ浜にはいろんなものが流れ着いているみたいだよ"),
        new MasterMessageData("If you're going to harvest wheat, you should go to the Verde hill.","麦を収穫に行くならヴェルデの丘だね"),
        new MasterMessageData("You can pick grapes on the Verde hill.","ぶどうはヴェルデの丘で採取できるよ"),
        new MasterMessageData("You can get milk on the Verde hill.","ミルクはヴェルデの丘で入手できるよ"),
        new MasterMessageData("Animals come to the river to drink water.","ラクリマ川には水を飲みに獣がやってくるよ"),
        new MasterMessageData("Diamonds are valuable and rarely found.","ダイヤモンドは滅多に取れない貴重品だよ"),
        new MasterMessageData("Minerals won't fetch a high price if sold as they are. If they are processed in the factory, they become valuable.","鉱物はそのまま売っても高値にはならないよ。工房で加工すると高値になるよ。"),
        new MasterMessageData("It seems that herb honey is good not only to eat but also for beauty.","ハーブはちみつは食べるだけでなく美容にもいいらしいよ"),
        new MasterMessageData("You can make lamp from glass and gold, ya know.","ガラスと金でランプになるよ"),
        new MasterMessageData("The peddler Adgar will sometimes appear in the tavern.","行商人のアドガーは酒場にたまに顔を出すよ"),
        new MasterMessageData("The peddler Adgar will give you precious crystals or teach you recipes.","行商人のアドガーは貴重な鉱石をくれたり、レシピを教えてくれるよ"),
        new MasterMessageData("When you purify silver arrow, silver bow and  silver armor, it gains magical powers.","銀で作った防具や銀の弓や銀の矢を清めると魔法の力を持つよ"),
        new MasterMessageData("You can make firecracker from gunpowder, ya know.","火薬から爆竹が作れるよ"),
        new MasterMessageData("You can make arrow from feather, ya know.","鳥のはねから矢が作れるよ"),
        new MasterMessageData("The feathers you need as material can be taken from water birds.","素材になる羽根は水鳥から採れるよ"),
        new MasterMessageData("You know, if you combine arrows with metal, you can make them stronger. ","矢は金属と合わせると強くなるよ"),
        new MasterMessageData("A bow can be reinforced with iron, you know.","弓は鉄で強化できるよ"),
        new MasterMessageData("You can make fire arrow and explosive arrow from arrow, ya know.","矢から火矢や爆発矢が作れるよ"),
        new MasterMessageData("You can make witch hat from wool, ya know.","羊毛から魔法使いの帽子が作れるよ"),
        new MasterMessageData("You know, if you combine bow with metal, you can make them stronger.","弓は金属と合わせると強くなるよ")
    };

    void OnEnable()
    {
        // Opening the screen starts with no adventurer selected. Update and the click handlers
        // treat -1 as "nothing open".
        select_adventurer = -1;


        //画像配列にアイテム画像を格納
        item_sprites = Resources.LoadAll<Sprite>("Texture/item");
        // Loads every sprite under the two Resources paths each time the screen is enabled.
        // AdventurerItemget later looks up item icons in item_sprites by name.
        uitex_sprites = Resources.LoadAll<Sprite>("Texture/ui");

        //冒険者を派遣できるかどうか
        adventurer_go_area_flag = false;

        //冒険者オブジェクトが存在するのに状態が「冒険者不在」ならパーティクルを有効
        foreach (AdventurerScript.AdventurerData ad in AdventurerScript.adventurer_data)
        {
            // The add-particle is switched on for adventurers still in state 0, before
            // ViewAdventurer unlocks anyone. An adventurer unlocked by this enable therefore keeps
            // the particle, while one that was already hired has it turned off.
            GameObject Adventurerobj = AdventurerMember.transform.Find("Adventurerobj" + ad.id).gameObject;
            if (ad.state != 0)
            {
                Adventurerobj.transform.Find("AddParticle").gameObject.SetActive(false);
            }
            else
            {
                Adventurerobj.transform.Find("AddParticle").gameObject.SetActive(true);
            }
        }

        //冒険者表示
        ViewAdventurer();

        //冒険者ポップ
        foreach (AdventurerScript.AdventurerData ad in AdventurerScript.adventurer_data)
        {
            // Runs after ViewAdventurer has activated newly unlocked models. Only an adventurer
            // that is both active and still has its particle on, meaning it was just unlocked,
            // triggers the sound. Two unlocks at once play it twice.
            GameObject Adventurerobj = AdventurerMember.transform.Find("Adventurerobj" + ad.id).gameObject;
            if (Adventurerobj.activeInHierarchy && Adventurerobj.transform.Find("AddParticle").gameObject.activeInHierarchy)
            {
                // PlayOneShot layers the clip on the AudioSource, so several newly unlocked
                // adventurers play overlapping sounds instead of cutting one another off.
                au.PlayOneShot(add_adventurer_sound);
            }
        }

        //基本カメラに戻す
        maincamera.transform.position = ManagerScript.camera_pos;
        maincamera.GetComponent<Camera>().fieldOfView = ManagerScript.camera_field_of_view;

        //冒険者を表示する
        foreach (AdventurerScript.AdventurerData ad in AdventurerScript.adventurer_data)
        {
            // Only adventurers still travelling, in state 2 with gohometime in the future, get the
            // moving animation. A state-2 adventurer whose time has already passed is left for
            // Update to send home.
            if (ad.state == 2 && DateTime.Now < ad.gohometime)
            {
                GameObject aad = AreaAdventurerMember.transform.Find("Adventurerobj" + ad.id).gameObject;
                aad.GetComponent<Animator>().SetBool("idle", false);
            }
        }

        managerobject.GetComponent<AdgerScript>().Adgercheck();
        //クリスマスじゃないときはオフ
        DateTime cm = new DateTime(DateTime.Now.Year, 12, 1);
        DateTime cme = new DateTime(DateTime.Now.Year, 12, 25);

        // Compares date-only values in the current year's December window, inclusive at both ends.
        // DateTime.Today has no time part, so the whole of the last day still counts.
        if (cm <= DateTime.Today && DateTime.Today <= cme)
        {
            christmastree.SetActive(true);
        }
        else
        {
            christmastree.SetActive(false);
        }

    }

    /// <summary>
    /// Unity runs Start once, after the first OnEnable. The allowed-area grants below therefore
    /// exist only from the first frame on, and SelectAdventurer, which reads possiblearea, can only
    /// run after that through clicks.
    /// </summary>
    void Start()
    {
        //エリアの設定
        //Derrick
        AdventurerScript.adventurer_data[0].possibleareaset(0);//Novus Forest
        //Giles
        AdventurerScript.adventurer_data[1].possibleareaset(0);//Novus Forest
        AdventurerScript.adventurer_data[1].possibleareaset(1);//Arche Lake
        //Loretta
        AdventurerScript.adventurer_data[2].possibleareaset(0);//Novus Forest
        AdventurerScript.adventurer_data[2].possibleareaset(1);//Arche Lake
        AdventurerScript.adventurer_data[2].possibleareaset(2);//Lacrima River
        //Abel
        AdventurerScript.adventurer_data[3].possibleareaset(1);//Arche Lake
        AdventurerScript.adventurer_data[3].possibleareaset(2);//Lacrima River
        AdventurerScript.adventurer_data[3].possibleareaset(3);//Sirena Beach
        //Lynsey
        AdventurerScript.adventurer_data[4].possibleareaset(2);//Lacrima River
        AdventurerScript.adventurer_data[4].possibleareaset(3);//Sirena Beach
        AdventurerScript.adventurer_data[4].possibleareaset(4);//Verde Hill
        //Leo
        AdventurerScript.adventurer_data[5].possibleareaset(3);//Sirena Beach
        AdventurerScript.adventurer_data[5].possibleareaset(4);//Verde Hill
        AdventurerScript.adventurer_data[5].possibleareaset(5);//Mountain Fare
        //Ivan
        AdventurerScript.adventurer_data[6].possibleareaset(4);//Verde Hill
        AdventurerScript.adventurer_data[6].possibleareaset(5);//Mountain Fare
        //Bret
        AdventurerScript.adventurer_data[7].possibleareaset(0);//Novus Forest
        AdventurerScript.adventurer_data[7].possibleareaset(1);//Arche Lake
        AdventurerScript.adventurer_data[7].possibleareaset(2);//Lacrima River
        AdventurerScript.adventurer_data[7].possibleareaset(3);//Sirena Beach
        AdventurerScript.adventurer_data[7].possibleareaset(4);//Verde Hill
        AdventurerScript.adventurer_data[7].possibleareaset(5);//Mountain Fare

        //冒険者レイヤー重ね方修正
        //冒険者
        foreach (Transform child in AdventurerMember.transform)
        {
            // Draws the adventurer mesh above its "Select" highlight mesh, so the highlight reads
            // as an outline behind the model. The same ordering is applied to the travelling
            // copies below.
            child.Find("Adventurer").GetComponent<SkinnedMeshRenderer>().sortingOrder = 1;
            child.Find("Select").GetComponent<SkinnedMeshRenderer>().sortingOrder = 0;
        }
        //エリアを冒険中の冒険者
        foreach (Transform child in AreaAdventurerMember.transform)
        {
            child.Find("Adventurer").GetComponent<SkinnedMeshRenderer>().sortingOrder = 1;
            child.Find("Select").GetComponent<SkinnedMeshRenderer>().sortingOrder = 0;
        }
    }

    /// <summary>
    /// Each frame, AdventurerUpdate syncs the models to their states and rebuilds
    /// area_adventurer_sort before the slider and countdown code reads that list.
    /// </summary>
    void Update()
    {
        //冒険中の冒険者表示とパラメータの更新
        AdventurerUpdate();

        //冒険中の冒険者がいるなら
        if (area_adventurer_sort.Count > 0)
        {
            //冒険中の冒険者表示
            for (int i = 0; i < area_adventurer_sort.Count; i++)
            {
                // Moves each listed adventurer one unit back and one unit left per position in the
                // list, stacking them diagonally.
                GameObject ad = AreaAdventurerMember.transform.Find("Adventurerobj" + area_adventurer_sort[i]).gameObject;
                ad.transform.localPosition = new Vector3(0 - i, 0, 0 - i);
                GameObject adp = AreaAdventurerParameter.transform.Find("AdventurerParameter" + area_adventurer_sort[i]).gameObject;
                // Pins the adventurer's parameter panel to the screen point of its model, so the
                // panel follows the model while the camera moves.
                adp.transform.position = RectTransformUtility.WorldToScreenPoint(maincamera, ad.transform.position);
                GameObject slider = adp.transform.Find("Slider").gameObject;
                TimeSpan timeMax = adventurer_data[area_adventurer_sort[i]].gohometime - adventurer_data[area_adventurer_sort[i]].starttime;
                TimeSpan timeSpan = DateTime.Now - adventurer_data[area_adventurer_sort[i]].starttime;
                float dtmax = (float)timeMax.TotalSeconds;
                float dtelapsed = (float)timeSpan.TotalSeconds;
                // Shows the remaining fraction of the trip. For a 600 s trip that is 150 s in,
                // elapsed/total is 0.25 and the slider is at 0.75. After the return time the value
                // goes below 0, and the slider clamps it to its minimum.
                slider.GetComponent<Slider>().value = 1 - ((dtelapsed) / (dtmax));

                // The state-2 check makes this fire only once per trip, because AdventurerGohome
                // sets the state to 3 straight away.
                if (DateTime.Now > adventurer_data[area_adventurer_sort[i]].gohometime && adventurer_data[area_adventurer_sort[i]].state == 2)
                {
                    AdventurerGohome(area_adventurer_sort[i]);
                }
            }
            // Shifts the whole group by half a unit per member to balance the stagger. With two
            // travelling adventurers it is placed at (9, 3, 10).
            AreaAdventurerMember.transform.localPosition = new Vector3(10 - area_adventurer_sort.Count * 0.5f, 3, 9 + area_adventurer_sort.Count * 0.5f);
            areaadventurer_bg.SetActive(true);
        }
        else
        {
            areaadventurer_bg.SetActive(false);
        }
        //冒険中の冒険者ウィンドウ表示
        if (select_adventurer != -1)
        {
            // Rewrites the countdown every frame while the travelling-adventurer window is open,
            // using the same format as SelectAreaAdventurer.
            if (select_area_adventurer.activeInHierarchy && adventurer_data[select_adventurer].state == 2)
            {
                //残り時間出力
                TimeSpan tspan = adventurer_data[select_adventurer].gohometime - DateTime.Now;
                string temp_text = string.Empty;
                if (ManagerScript.setting_lang == 0)
                {
                    temp_text += "あと ";
                    // TimeSpan.Hours is the hour component, not the total hours, which is enough
                    // for the longest area trip of 3 hours. The hour and minute parts are dropped
                    // when zero, but seconds are always printed: 3725 s left gives "1hr 2min 5sec
                    // left.".
                    if (tspan.Hours > 0)
                    {
                        temp_text += tspan.Hours.ToString() + "時間";
                    }
                    if (tspan.Minutes > 0)
                    {
                        temp_text += tspan.Minutes.ToString() + "分";
                    }
                    temp_text += tspan.Seconds.ToString() + "秒";
                }
                else
                {
                    if (tspan.Hours > 0)
                    {
                        temp_text += tspan.Hours.ToString() + "hr ";
                    }
                    if (tspan.Minutes > 0)
                    {
                        temp_text += tspan.Minutes.ToString() + "min ";
                    }
                    temp_text += tspan.Seconds.ToString() + "sec";
                    temp_text += " left.";
                }
                area_adventurer_time.GetComponent<Text>().text = temp_text;
            }
            // Closes the window on its own once the return time passes. By then AdventurerGohome
            // has already turned the adventurer into a returned one, which is opened through
            // SelectAreaAdventurer instead.
            if (select_area_adventurer.activeInHierarchy && adventurer_data[select_adventurer].gohometime < DateTime.Now)
            {
                select_area_adventurer.SetActive(false);
            }
        }
    }

    //冒険者表示
    private void AdventurerUpdate()
    {
        // Maps each state to which model is visible: state 1 shows the shop model, states 2 and 3
        // show the area model, and state 0 shows neither. State 2 faces forward and walks; state 3
        // turns 45 degrees and idles.
        for (int i = 0; i < AdventurerScript.adventurer_data.Length; i++)
        {
            GameObject Adventurerobj = AdventurerMember.transform.Find("Adventurerobj" + i).gameObject;
            GameObject aad = AreaAdventurerMember.transform.Find("Adventurerobj" + i).gameObject;
            //状態により表示変更
            switch (AdventurerScript.adventurer_data[i].state)
            {
                case 0://0:冒険者不在
                    Adventurerobj.SetActive(false);
                    aad.SetActive(false);
                    break;
                case 1://1:冒険者はお店にいる
                    Adventurerobj.SetActive(true);
                    aad.SetActive(false);
                    break;
                case 2://2:冒険者は冒険中
                    Adventurerobj.SetActive(false);
                    aad.SetActive(true);
                    aad.gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                    aad.GetComponent<Animator>().SetBool("idle", false);
                    break;
                case 3://3:冒険者は帰宅済み
                    Adventurerobj.SetActive(false);
                    aad.SetActive(true);
                    aad.gameObject.transform.localRotation = Quaternion.Euler(0f, -45f, 0f);
                    aad.GetComponent<Animator>().SetBool("idle", true);
                    break;
                default:
                    // Any state value outside 0 to 3, such as one from damaged save data, is reset
                    // to 0. The adventurer then becomes unhired and is re-unlocked the next time
                    // ViewAdventurer sees enough fame.
                    AdventurerScript.adventurer_data[i].state = 0;
                    Adventurerobj.SetActive(false);
                    aad.SetActive(false);
                    break;
            }
        }

        //冒険中で帰宅している冒険者IDをソート
        area_adventurer_sort.Clear();
        // Travelling and returned adventurers are listed in ascending id order, not in the order
        // they were sent out. So an adventurer's stagger position in Update can change when an
        // adventurer with a lower id leaves or returns.
        for (int i = 0; i < AdventurerScript.adventurer_data.Length; i++)
        {
            if (adventurer_data[i].state == 2 || adventurer_data[i].state == 3)
            {
                area_adventurer_sort.Add(i);
            }
        }

        int sortmax = 0;
        for (int i = 0; i < AdventurerScript.adventurer_data.Length; i++)
        {
            if (adventurer_data[i].state == 2 || adventurer_data[i].state == 3)
            {
                sortmax++;
            }
        }
        if (sortmax == 0)
        {
            area_adventurer_sort.Clear();
        }
    }

    //冒険者の帰宅処理(獲得アイテムの抽選)
    public void AdventurerGohome(int adventurerid)
    {
        //獲得アイテムリストを空にする
        adventurer_data[adventurerid].getitem.Clear();
        //アイテム抽選母数
        int itemmax = 0;
        //アイテム抽選ボックス用配列作成
        int[] kuji_item = new int[ManagerScript.maxitem];
        //アイテム抽選母数計算
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            // Each item's weight is its area_item entry for the area the adventurer went to, so
            // nowarea_id has to be a valid area index here. itemmax is the sum of all weights, and
            // that sum is the size of the lottery box.
            kuji_item[i] = ManagerScript.item_data[i].area_item[adventurer_data[adventurerid].nowarea_id];
            itemmax += kuji_item[i];
        }
        //アイテム抽選ボックス用配列作成
        int[] kuji = new int[itemmax];
        //アイテム抽選ボックス作成
        int ki = 0;
        // Fills the box with each item id repeated as many times as its weight. Weights {0:2, 1:3,
        // rest 0} give kuji = [0,0,1,1,1] with itemmax 5, so a single uniform draw picks item 1
        // with probability 3/5.
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            for (int j = 0; j < kuji_item[i]; j++)
            {
                kuji[ki] = i;
                ki++;
            }
        }
        //エリア獲得最大数、獲得できるアイテム数を超えない限りアイテムを好きなだけ取る
        //最低アイテム取得数はエリアアイテム獲得数が最低でも取得できる
        for (int i = 0; i < AdventurerScript.maxareaitem; i++)
        {
            //最大アイテム数を超えたらそれ以上取らない、アイテムが複数で最低獲得数を超えたら抽選する
            //アイテム収集力による獲得可否
            if ((i > AdventurerScript.minareaitem && UnityEngine.Random.Range(0, 100) > adventurer_data[adventurerid].collectingability) || i > area_data[adventurer_data[adventurerid].nowarea_id].item_max)
            {
                // Draws for loop indices 0 through minareaitem are always kept. A later draw is
                // skipped when Random.Range(0,100), which returns 0 to 99, comes out above
                // collectingability. With ability 15 each of the 21 later draws succeeds with
                // probability 16/100, adding about 3.4 items on average; with ability 100 all 25
                // draws succeed.
                continue;
            }
            //抽選
            int ticket = UnityEngine.Random.Range(0, itemmax);
            // Several draws can return the same item id; each copy becomes its own entry in
            // getitem and is counted separately when collected.
            adventurer_data[adventurerid].getitem.Add(kuji[ticket]);
        }
        // State 3 marks the adventurer as back with items waiting. The items are not added to the
        // inventory here; that happens when the player opens the item window through
        // SelectAreaAdventurer.
        adventurer_data[adventurerid].state = 3;
        GameObject aad = AreaAdventurerMember.transform.Find("Adventurerobj" + adventurerid).gameObject;
        aad.gameObject.transform.localRotation = Quaternion.Euler(0f, -45f, 0f);
        aad.GetComponent<Animator>().SetBool("idle", true);
        // Swaps the parameter panel from the countdown view to the return badge. ButtonRequestPush
        // makes the opposite swap when the adventurer is sent out again.
        GameObject aap = AreaAdventurerParameter.transform.Find("AdventurerParameter" + adventurerid).gameObject;
        GameObject gohome_time = aap.transform.Find("GohomeTime").gameObject;
        gohome_time.SetActive(false);
        GameObject slider = aap.transform.Find("Slider").gameObject;
        slider.SetActive(false);
        GameObject gohome_badge = aap.transform.Find("GohomeBadge").gameObject;
        gohome_badge.SetActive(true);
    }

    //冒険中の冒険者をクリックした
    public void SelectAreaAdventurer(GameObject obj)
    {
        //他ウィンドウを隠す
        ButtonSelectAdventurerClosePush();
        // Closes the shop-adventurer window and the shopkeeper message first, so only this
        // adventurer's window can be open. The close also tweens the camera, which the iTween.Stop
        // below cancels.
        master_message_window.SetActive(false);
        //冒険中の冒険者を選択していないことにする
        select_adventurer = -1;

        //冒険者を選択する時はアニメーション無しでカメラを移動させる
        iTween.Stop(maincamera.gameObject);
        //基本カメラに戻す
        maincamera.transform.position = ManagerScript.camera_pos;

        //選択冒険者をいじる
        // Area adventurer objects are named "Adventurerobj" plus the id, and that prefix is
        // exactly 13 characters, so "Adventurerobj5" yields "5". Renaming the objects breaks this
        // parse.
        select_adventurer = int.Parse(obj.name.Substring(13));
        //オブジェクト名から選択する
        //自身以外のオブジェクトの選択画像を見えなくする
        foreach (Transform child in AreaAdventurerMember.transform)
        {
            // Hides every other travelling adventurer's highlight, and the shop adventurers'
            // highlights below, so only the clicked adventurer is marked.
            if (child.name != obj.name)
            {
                child.transform.Find("Select").gameObject.SetActive(false);
            }
        }

        //同じくエリアアイテム所持数を見えなくする
        foreach (Transform child in AdventurerMember.transform)
        {
            child.transform.Find("Select").gameObject.SetActive(false);
        }

        //自信の選択画像を見えるようにする
        if (adventurer_data[select_adventurer].state >= 2)
        {
            // The highlight is shown only for travelling or returned adventurers, since those are
            // the only ones whose area model is clickable.
            obj.transform.Find("Select").gameObject.SetActive(true);//AreaAdevnturerMemberの選択画像
        }
        //帰宅してたら獲得アイテムウィンドウを出す
        if (adventurer_data[select_adventurer].state == 3)
        {
            // A returned adventurer opens the item window directly. That call adds the items to
            // the inventory at once, before the player confirms with OK.
            AdventurerItemget(obj);
        }
        //冒険中なら冒険録を見る
        else if (adventurer_data[select_adventurer].state == 2)
        {
            // Fills the name, area and remaining-time fields for an adventurer still travelling.
            // Update keeps refreshing the time while this window stays open.
            select_area_adventurer.SetActive(true);
            string temp_text = string.Empty;
            TimeSpan tspan = adventurer_data[select_adventurer].gohometime - DateTime.Now;

            if (ManagerScript.setting_lang == 0)
            {
                area_adventurer_name.GetComponent<Text>().text = adventurer_data[select_adventurer].name_ja;
                area_adventurer_map.GetComponent<Text>().text = area_data[adventurer_data[select_adventurer].nowarea_id].name_ja;
                temp_text += "あと ";
                if (tspan.Hours > 0)
                {
                    temp_text += tspan.Hours.ToString() + "時間";
                }
                if (tspan.Minutes > 0)
                {
                    temp_text += tspan.Minutes.ToString() + "分";
                }
                temp_text += tspan.Seconds.ToString() + "秒";
            }
            else
            {
                area_adventurer_name.GetComponent<Text>().text = adventurer_data[select_adventurer].name_en;
                area_adventurer_map.GetComponent<Text>().text = area_data[adventurer_data[select_adventurer].nowarea_id].name_en;
                if (tspan.Hours > 0)
                {
                    temp_text += tspan.Hours.ToString() + "hr ";
                }
                if (tspan.Minutes > 0)
                {
                    temp_text += tspan.Minutes.ToString() + "min ";
                }
                temp_text += tspan.Seconds.ToString() + "sec";
                temp_text += " left.";
            }
            area_adventurer_time.GetComponent<Text>().text = temp_text;

            //ウィンドウ位置修正
            GameObject window_pos = new GameObject("window_pos");
            // A temporary child placed 4 units above the model gives the world point to anchor the
            // window to. Destroy is deferred by Unity, so reading its position right after still
            // works.
            window_pos.transform.parent = obj.transform;
            window_pos.transform.localPosition = new Vector3(0, 4, 0);
            select_area_adventurer.transform.position = RectTransformUtility.WorldToScreenPoint(maincamera, window_pos.transform.position);
            Destroy(window_pos);
        }

        au.PlayOneShot(button_push_sound);
    }

    //獲得アイテムウィンドウを出す関数
    public void AdventurerItemget(GameObject obj)
    {
        // Uses the static select_adventurer rather than the obj argument, so that selection must
        // already be set, as SelectAreaAdventurer does before calling this. Any state other than 3
        // returns without doing anything.
        if (adventurer_data[select_adventurer].state != 3)
        {
            return;
        }

        GameObject aad = AreaAdventurerMember.transform.Find("Adventurerobj" + select_adventurer).gameObject;

        //item_list_window表示処理
        //getitem_listのアイテムオブジェクトを削除
        if (getitem_list.transform.childCount > 0)
        {
            // Clears the icons from a previous opening. Unity's Destroy takes effect at the end of
            // the frame, so the old icons and the new ones share the list for that frame.
            foreach (Transform child in getitem_list.transform)
            {
                GameObject.Destroy(child.gameObject);
            }
        }

        //アイテムオブジェクト作成
        int i = 0;
        foreach (int item in adventurer_data[select_adventurer].getitem)
        {
            //アイテムを追加
            ManagerScript.item_data[item].num += 1;
            ManagerScript.item_data[item].total_get_num += 1;
            ManagerScript.item_data[item].area_item_get_num[adventurer_data[select_adventurer].nowarea_id] += 1;
            //最大値を超えたら超えないように
            if (ManagerScript.item_data[item].num > 99)
            {
                // The inventory holds at most 99 of an item; copies beyond that are counted in the
                // totals but discarded from the stock.
                ManagerScript.item_data[item].num = 99;
            }

            //アイテムオブジェクトロード
            GameObject getitemObj = Instantiate(Resources.Load("Other/item", typeof(GameObject))) as GameObject;
            string itemname = ManagerScript.item_data[item].name;
            string itemspname = ManagerScript.item_data[item].spname;
            getitemObj.transform.SetParent(getitem_list.transform);
            getitemObj.name = itemname;
            // Array.Find returns null when no sprite has that name, leaving the Image without a
            // sprite instead of throwing.
            getitemObj.GetComponent<Image>().sprite = Array.Find(
                                                    item_sprites,
                                                    (sprite) => { return sprite.name.Equals(itemspname); }
                                                  );
            getitemObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            // Lays the icons out five per row, 100 apart across and 110 apart down from (-206,
            // 210). The eighth item, i = 7, goes to column 2 of row 1 at (-6, 100). With 25 items
            // this fills five rows.
            getitemObj.GetComponent<RectTransform>().localPosition = new Vector3(-206 + i % 5 * 100, 210 - i / 5 * 110, 0);

            GameObject itemnameObj = Instantiate(Resources.Load("Other/item_name", typeof(GameObject))) as GameObject;
            itemnameObj.name = "item_name";
            itemnameObj.transform.SetParent(getitemObj.transform);
            itemnameObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            itemnameObj.GetComponent<RectTransform>().localPosition = new Vector3(0, -54, 0);
            if (ManagerScript.setting_lang == 0)
            {
                itemnameObj.GetComponent<Text>().text = ManagerScript.item_data[item].name_jp.ToString();
            }
            else
            {
                itemnameObj.GetComponent<Text>().text = ManagerScript.item_data[item].name_en.ToString();
            }

            i++;
        }

        //獲得アイテム冒険者表示調整
        foreach (Transform child in ItemgetAdventurerMember.transform)
        {
            child.gameObject.SetActive(false);
        }
        // Shows only the returning adventurer's model beside the item list, hiding any model left
        // over from an earlier opening.
        GameObject ad = ItemgetAdventurerMember.transform.Find("Adventurerobj" + select_adventurer).gameObject;
        ad.SetActive(true);

        //冒険中の冒険者表示などを隠す
        AreaAdventurerParameter.SetActive(false);
        // Hides the travelling adventurers' panels and covers the area scene while the item list
        // is open. ButtonItemgetPush undoes both.
        areaadventurer_cover.SetActive(true);
        GameObject area_name = item_list_window.transform.Find("area_name").gameObject;
        if (ManagerScript.setting_lang == 0)
        {
            area_name.GetComponent<Text>().text = AdventurerScript.area_data[adventurer_data[select_adventurer].nowarea_id].name_ja;
        }
        else
        {
            area_name.GetComponent<Text>().text = AdventurerScript.area_data[adventurer_data[select_adventurer].nowarea_id].name_en;
        }
        item_list_window.SetActive(true);
    }

    //OKボタンでアイテムを獲得
    public void ButtonItemgetPush()
    {
        // Sends the returned adventurer back to the shop after AdventurerItemget has already
        // credited the items. Like that method, it relies on select_adventurer still being set.
        GameObject ad = AdventurerMember.transform.Find("Adventurerobj" + select_adventurer).gameObject;
        ad.SetActive(true);
        GameObject aad = AreaAdventurerMember.transform.Find("Adventurerobj" + select_adventurer).gameObject;
        aad.SetActive(false);
        GameObject aap = AreaAdventurerParameter.transform.Find("AdventurerParameter" + select_adventurer).gameObject;
        aap.SetActive(false);
        GameObject adsp = aad.transform.Find("Select").gameObject;
        adsp.SetActive(false);
        // Removes the id from the list at once, although AdventurerUpdate would also drop it on
        // the next frame once the state is 1.
        area_adventurer_sort.Remove(select_adventurer);
        item_list_window.SetActive(false);
        // The state and area are reset only after AdventurerItemget has used nowarea_id for the
        // per-area counts and the area name. Resetting earlier would break those lookups.
        adventurer_data[select_adventurer].state = 1;
        adventurer_data[select_adventurer].nowarea_id = -1;

        // Counts the collected trip, then saves both this class's data and the manager's data, so
        // the item gains and the adventurer's return persist together.
        ManagerScript.adventurer_receipt_count += 1;
        managerobject.GetComponent<ManagerScript>().DataSaveAdventurerScript();
        managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();

        //冒険中の冒険者元通り
        AreaAdventurerParameter.SetActive(true);
        GameObject ag = ItemgetAdventurerMember.transform.Find("Adventurerobj" + select_adventurer).gameObject;
        ag.SetActive(false);
        areaadventurer_cover.SetActive(false);

        au.PlayOneShot(item_get_sound);
    }

    //冒険者表示
    public void ViewAdventurer()
    {
        // Unlocks every unhired adventurer, state 0, whose release_fame is at most the current
        // fame, moving it to state 1 and showing its shop model. Hired or travelling adventurers
        // are never demoted when fame drops.
        for (int i = 0; i < AdventurerScript.adventurer_data.Length; i++)
        {
            if (AdventurerScript.adventurer_data[i].state == 0 && AdventurerScript.adventurer_data[i].release_fame <= ManagerScript.fame)
            {
                AdventurerScript.adventurer_data[i].state = 1;
                AdventurerMember.transform.Find("Adventurerobj" + AdventurerScript.adventurer_data[i].id.ToString()).gameObject.SetActive(true);
            }
        }
    }

    //店長をクリックした
    public void SelectMaster(GameObject obj)
    {
        //他ウィンドウを隠す
        ButtonSelectAdventurerClosePush();
        // Closes all other windows, including the ones owned by the AdgerScript and
        // SoothsayerScript components, before showing the shopkeeper's message.
        ButtonSelectAreaAdventurerClosePush();
        managerobject.GetComponent<AdgerScript>().ButtonAdgerClosePush();
        managerobject.GetComponent<SoothsayerScript>().ButtonSoothsayerClosePush();
        //冒険者を選択していないことにする
        select_adventurer = -1;

        iTween.Stop(maincamera.gameObject);

        //店長のメッセージ更新
        bool accept_flag = false;
        int rn;
        do
        {

            // The integer Random.Range excludes its upper bound, so rn is always a valid index
            // into master_message_data.
            rn = UnityEngine.Random.Range(0, AdventurerScript.master_message_data.Length);

            // Retries until a message is accepted. Indices listed here are accepted only while at
            // least one of the related recipes in ManagerScript.item_data is still unlearned, and
            // all other indices are accepted by the default branch. So the loop ends, and hints
            // for recipes that are fully known stop appearing.
            switch (rn)
            {
                case 5:
                    //エーテグラスレシピ取得判定
                    if (!ManagerScript.item_data[9].recipe || !ManagerScript.item_data[28].recipe || !ManagerScript.item_data[40].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 6:
                    //インクレシピ取得判定
                    if (!ManagerScript.item_data[2].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 7:
                    //バターレシピ取得判定
                    if (!ManagerScript.item_data[10].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 8:
                    //ボムレシピ取得判定
                    if (!ManagerScript.item_data[20].recipe || !ManagerScript.item_data[22].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 9:
                    //金属インゴットレシピ取得判定
                    if (!ManagerScript.item_data[13].recipe || !ManagerScript.item_data[14].recipe || !ManagerScript.item_data[15].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 10:
                    //ジャムレシピ取得判定
                    if (!ManagerScript.item_data[23].recipe || !ManagerScript.item_data[24].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 11:
                    //パンレシピ取得判定
                    if (!ManagerScript.item_data[25].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 12:
                    //ぶどうパンレシピ取得判定
                    if (!ManagerScript.item_data[26].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 13:
                    //パイレシピ取得判定
                    if (!ManagerScript.item_data[27].recipe || !ManagerScript.item_data[89].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 14:
                    //生の恵みレシピ取得判定
                    if (!ManagerScript.item_data[29].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 15:
                    //パルパ料理レシピ取得判定
                    if (!ManagerScript.item_data[32].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 16:
                    //魚の恵みレシピ取得判定
                    if (!ManagerScript.item_data[33].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 17:
                    //水の祝福レシピ取得判定
                    if (!ManagerScript.item_data[30].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 18:
                    //水の恵みレシピ取得判定
                    if (!ManagerScript.item_data[30].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 19:
                    //聖水レシピ取得判定
                    if (!ManagerScript.item_data[35].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 20:
                    //フルーツソードレシピ取得判定
                    if (!ManagerScript.item_data[38].recipe || !ManagerScript.item_data[40].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 21:
                    //ゴールデンソードレシピ取得判定
                    if (!ManagerScript.item_data[39].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 22:
                    //精油レシピ取得判定
                    if (!ManagerScript.item_data[41].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 23:
                    //石鹸レシピ取得判定
                    if (!ManagerScript.item_data[42].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 24:
                    //ショートソードレシピ取得判定
                    if (!ManagerScript.item_data[43].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 25:
                    //グラディウスレシピ取得判定
                    if (!ManagerScript.item_data[44].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 26:
                    //伝説の短剣レシピ取得判定
                    if (!ManagerScript.item_data[45].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 27:
                    //デヴィレスレシピ取得判定
                    if (!ManagerScript.item_data[46].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 28:
                    //けし薬レシピ取得判定
                    if (!ManagerScript.item_data[47].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 29:
                    //木のロッドレシピ取得判定
                    if (!ManagerScript.item_data[48].recipe || !ManagerScript.item_data[49].recipe || !ManagerScript.item_data[50].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 30:
                    //ロープレシピ取得判定
                    if (!ManagerScript.item_data[52].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 31:
                    //魚料理レシピ取得判定
                    if (!ManagerScript.item_data[53].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 32:
                    //肉サンドレシピ取得判定
                    if (!ManagerScript.item_data[55].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 33:
                    //金のカギレシピ取得判定
                    if (!ManagerScript.item_data[56].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 34:
                    //皮の防具レシピ取得判定
                    if (!ManagerScript.item_data[62].recipe || !ManagerScript.item_data[63].recipe || !ManagerScript.item_data[64].recipe || !ManagerScript.item_data[65].recipe || !ManagerScript.item_data[66].recipe || !ManagerScript.item_data[67].recipe || !ManagerScript.item_data[68].recipe || !ManagerScript.item_data[69].recipe || !ManagerScript.item_data[70].recipe || !ManagerScript.item_data[71].recipe || !ManagerScript.item_data[72].recipe || !ManagerScript.item_data[73].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 35:
                    //カバンレシピ取得判定
                    if (!ManagerScript.item_data[58].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 36:
                    //肉パイレシピ取得判定
                    if (!ManagerScript.item_data[59].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 37:
                    //鉤縄レシピ取得判定
                    if (!ManagerScript.item_data[61].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 38:
                    //精霊石レシピ取得判定
                    if (!ManagerScript.item_data[60].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 39:
                    //回復ハーブレシピ取得判定
                    if (!ManagerScript.item_data[74].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 40:
                    //太鼓レシピ取得判定
                    if (!ManagerScript.item_data[75].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 41:
                    //ランプレシピ取得判定
                    if (!ManagerScript.item_data[76].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 42:
                    //エーテ矢レシピ取得判定
                    if (!ManagerScript.item_data[77].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 43:
                    //フレームアローレシピ取得判定
                    if (!ManagerScript.item_data[78].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 44:
                    //アスティバレシピ取得判定
                    if (!ManagerScript.item_data[79].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 45:
                    //エクスプロージョンレシピ取得判定
                    if (!ManagerScript.item_data[80].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 49:
                    //ガラスレシピ取得判定
                    if (!ManagerScript.item_data[18].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 50:
                    //えんぴつレシピ取得判定
                    if (!ManagerScript.item_data[95].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                // Gated in the same way as the cases above, here on the recipe flag of item 84
                // alone.
                case 63:
                    if (!ManagerScript.item_data[84].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                // Gated on the recipe flag of item 19 alone.
                case 64:
                    if (!ManagerScript.item_data[19].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 67:
                    //個別鉄金属レシピ取得判定
                    if (!ManagerScript.item_data[123].recipe || !ManagerScript.item_data[124].recipe || !ManagerScript.item_data[125].recipe || !ManagerScript.item_data[126].recipe || !ManagerScript.item_data[143].recipe || !ManagerScript.item_data[171].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 68:
                    //弓レシピ取得判定
                    if (!ManagerScript.item_data[133].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 69:
                    //爆竹レシピ取得判定
                    if (!ManagerScript.item_data[138].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 71:
                    //強化矢レシピ取得判定
                    if (!ManagerScript.item_data[139].recipe || !ManagerScript.item_data[140].recipe || !ManagerScript.item_data[141].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 72:
                    //ウィッチハットレシピ取得判定
                    if (!ManagerScript.item_data[144].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 73:
                    //弓強化レシピ取得判定
                    if (!ManagerScript.item_data[154].recipe || !ManagerScript.item_data[155].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 74:
                    //矢追加レシピ取得判定
                    if (!ManagerScript.item_data[158].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                case 75:
                    //聖弓レシピ取得判定
                    if (!ManagerScript.item_data[163].recipe || !ManagerScript.item_data[164].recipe)
                    {
                        accept_flag = true;
                    }
                    break;
                default:
                    // Messages without a recipe condition, including 0 to 4 and every index not
                    // listed, are always shown when drawn.
                    accept_flag = true;
                    break;

            }

            // The text comes from the language setting, with 0 choosing Japanese and anything else
            // English. The break leaves the do-while as soon as a message is accepted.
            if (accept_flag == true)
            {
                if (ManagerScript.setting_lang == 0)
                {
                    master_message_window.transform.Find("message").GetComponent<Text>().text = AdventurerScript.master_message_data[rn].message_ja;
                }
                else
                {
                    master_message_window.transform.Find("message").GetComponent<Text>().text = AdventurerScript.master_message_data[rn].message_en;
                }
                // Written back through the array element, so the flag changes in the stored table
                // rather than in a copy.
                AdventurerScript.master_message_data[rn].view_flag = true;
                break;
            }

        } while (accept_flag == false);

        // After the window opens, the camera jumps with no tween to the clicked object's position
        // plus the base camera offset, and the talk counter goes up once per click.
        master_message_window.SetActive(true);

        //店長をクリックするのはアニメーション無しでカメラを移動させる
        maincamera.transform.position = obj.transform.position + ManagerScript.camera_pos;

        //店長をクリックすると店長の台詞数が+1
        ManagerScript.adventurer_master_talk_count += 1;

        //冒険者の選択画像を見えなくする
        foreach (Transform child in AreaAdventurerMember.transform)
        {
            // Clears the highlights in both adventurer groups, since after the selection reset
            // above no adventurer is selected.
            child.transform.Find("Select").gameObject.SetActive(false);        //AreaAdevnturerMemberの選択画像
        }
        foreach (Transform child in AdventurerMember.transform)
        {
            child.transform.Find("Select").gameObject.SetActive(false);        //AdventurerMemberの選択画像
        }

        // The click sound is played last, once the message and the camera are in place.
        au.PlayOneShot(button_push_sound);
    }

    //店長の台詞に戻るボタンを押した
    public void ButtonMasterClosePush()
    {
        master_message_window.SetActive(false);
        // Tweens the camera back to the base position over 0.5 s. SelectAdventurer and
        // SelectMaster call iTween.Stop first, so a new click cancels an unfinished return.
        iTween.MoveTo(maincamera.gameObject, iTween.Hash("position", ManagerScript.camera_pos, "time", 0.5f));
    }

    //冒険者をクリックした
    public void SelectAdventurer(GameObject obj)
    {
        //他ウィンドウを隠す
        ButtonSelectAreaAdventurerClosePush();
        // Parses the adventurer id from the clicked object's name with the same 13-character
        // prefix rule as SelectAreaAdventurer.
        managerobject.GetComponent<AdgerScript>().ButtonAdgerClosePush();
        managerobject.GetComponent<SoothsayerScript>().ButtonSoothsayerClosePush();

        //カメラのアニメーションを止める
        iTween.Stop(maincamera.gameObject);
        //店長のウィンドウを隠す
        master_message_window.SetActive(false);

        //選択冒険者をいじる
        int aid = int.Parse(obj.name.Substring(13));
        //以前の選択者と比較
        if (select_adventurer != aid)
        {
            //スクロールビューを初期化(マップを非選択に)

            select_area = -1;
            // The destination choice is reset only when a different adventurer is clicked.
            // Clicking the same one again keeps the map it already had selected.
            if (ManagerScript.setting_lang == 0)
            {
                map_name.GetComponent<Text>().text = "行き先を選択 →";
            }
            else
            {
                map_name.GetComponent<Text>().text = "Please select \na destination.";
            }
            map_time.GetComponent<Text>().text = String.Empty;
            //冒険先変更ボタン非アクティブ
            button_adventurer.GetComponent<Button>().interactable = false;

        }
        // Set after the comparison above, which needs the previous value, and before every lookup
        // below that indexes adventurer_data by it.
        select_adventurer = aid;

        //冒険者を選択時は移動させる
        GameObject ad = AdventurerMember.transform.Find("Adventurerobj" + select_adventurer).gameObject;
        // Moves the camera with no tween to the adventurer plus the base offset. The window is
        // then anchored 5 units above the model, using the same temporary-object method as
        // SelectAreaAdventurer.
        maincamera.transform.position = ad.transform.position + ManagerScript.camera_pos;
        GameObject window_pos = new GameObject("window_pos");
        window_pos.transform.parent = ad.transform;
        window_pos.transform.localPosition = new Vector3(0, 5, 0);
        select_adventurer_window.transform.position = RectTransformUtility.WorldToScreenPoint(maincamera, window_pos.transform.position);
        Destroy(window_pos);


        //選択している冒険者の名前を反映する
        if (ManagerScript.setting_lang == 0)
        {
            adventurer_name.GetComponent<Text>().text = adventurer_data[select_adventurer].name_ja;
        }
        else
        {
            adventurer_name.GetComponent<Text>().text = adventurer_data[select_adventurer].name_en;
        }

        //選択している冒険者が行けるエリアを表示する
        for (int i = 0; i < maxarea; i++)
        {
            // Shows a minimap for each area the adventurer may visit. There must be children named
            // "area_minimap_0" through "area_minimap_" + (maxarea - 1).
            GameObject area_minimap = adventure_area_map.transform.Find("area_minimap_" + i).gameObject;
            if (adventurer_data[select_adventurer].possiblearea[i] == true)
            {
                area_minimap.SetActive(true);
            }
            else
            {
                area_minimap.SetActive(false);
            }
        }

        //選択している冒険者の能力を反映する
        foreach (Transform child in adventure_collectingability.transform)
        {
            child.gameObject.SetActive(false);
        }

        // The rating uses up to three stars: one for any ability of 0 or more, two from 50, three
        // from 100. With the table values, abilities 15 to 45 show one star, 55 and 65 show two,
        // and 100 shows three.
        if (adventurer_data[select_adventurer].collectingability >= 0)
        {
            GameObject star = adventure_collectingability.transform.Find("star0").gameObject;
            star.SetActive(true);
        }
        if (adventurer_data[select_adventurer].collectingability >= 50)
        {
            GameObject star = adventure_collectingability.transform.Find("star1").gameObject;
            star.SetActive(true);
        }
        if (adventurer_data[select_adventurer].collectingability >= 100)
        {
            GameObject star = adventure_collectingability.transform.Find("star2").gameObject;
            star.SetActive(true);
        }

        //選択している冒険者の行かせる金額を反映する
        adventurer_coin.GetComponent<Text>().text = adventurer_data[select_adventurer].price.ToString();
        //金額で色を変える
        if (adventurer_data[select_adventurer].price <= ManagerScript.coin)
        {
            // An affordable price shows the dispatch button fully opaque, with the price in dark
            // brown. Otherwise the button drops to alpha 48 and the price turns red. These colours
            // are the only affordability hint here, because interactable depends on a destination
            // being chosen.
            button_adventurer.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            adventurer_coin.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
            adventurer_go_area_flag = true;
        }
        else
        {
            button_adventurer.GetComponent<Image>().color = new Color32(255, 255, 255, 48);
            adventurer_coin.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
            adventurer_go_area_flag = false;
        }

        //自身以外のオブジェクトの選択画像を見えなくする
        foreach (Transform child in AdventurerMember.transform)
        {
            // Unhighlights every other shop adventurer, and below that every travelling one,
            // leaving only the clicked model marked.
            if (child.name != obj.name)
            {
                child.transform.Find("Select").gameObject.SetActive(false);
            }
        }

        //同じくエリアアイテム所持数を見えなくする
        foreach (Transform child in AreaAdventurerMember.transform)
        {
            child.transform.Find("Select").gameObject.SetActive(false);
        }

        //自信の選択画像を見えるようにする
        obj.transform.Find("Select").gameObject.SetActive(true);

        //冒険者選択ウィンドウを表示させる
        select_adventurer_window.SetActive(true);

        //店長のウィンドウを消す
        master_message_window.SetActive(false);

        //マップポイントを冒険者の情報に変える
        foreach (AdventurerScript.AreaData area in AdventurerScript.area_data)
        {
            // Resets every map point to full opacity and shows only the allowed areas. A later
            // SelectMap dims the ones not chosen.
            GameObject map_point = map_point_layer.transform.Find("map_point_" + area.id).gameObject;
            Image map_point_image = map_point.GetComponent<Image>();
            map_point_image.color = new Color32(255, 255, 255, 255);
            map_point.SetActive(adventurer_data[select_adventurer].possiblearea[area.id]);
        }

        // Preselects the previous destination when it is still allowed, which fills in the name
        // and time and enables the dispatch button as a manual map click would.
        if (adventurer_data[select_adventurer].last_area != -1 && adventurer_data[select_adventurer].possiblearea[adventurer_data[select_adventurer].last_area])
        {
            SelectMap(adventurer_data[select_adventurer].last_area);
        }

        au.PlayOneShot(button_push_sound);
    }

    //派遣できるなら選択中のウィンドウを閉じる
    public void ButtonAdventurerPush()
    {
        // Only closes the window when the adventurer is affordable. The coin check that decides
        // whether anyone is actually sent out is in ButtonRequestPush.
        if (adventurer_go_area_flag == true)
        {
            ButtonSelectAdventurerClosePush();
        }
        au.PlayOneShot(button_push_sound);
    }

    //マップをクリックしたときの処理
    public void SelectMap(int id)
    {
        // Ids outside 0 to maxarea - 1 return before any text, button or sound changes.
        select_area = id;
        if (select_area < 0 || select_area >= maxarea)
        {
            return;
        }

        //選んだマップ名表示
        if (ManagerScript.setting_lang == 0)
        {
            map_name.GetComponent<Text>().text = area_data[select_area].name_ja;
        }
        else
        {
            map_name.GetComponent<Text>().text = area_data[select_area].name_en;
        }

        //かかる時間出力
        string temp_text = String.Empty;

        // Splits the trip seconds into parts. 1800 gives 0 h, 30 min, 0 s and shows "30min"; 3600
        // shows "1hr". Unlike the countdown, zero seconds are left out.
        int h = area_data[select_area].time / 3600;
        int m = (area_data[select_area].time % 3600) / 60;
        int s = area_data[select_area].time % 60;
        if (ManagerScript.setting_lang == 0)
        {
            if (h > 0)
            {
                temp_text = temp_text + String.Format("{0}", h) + "時間";
            }
            if (m > 0)
            {
                temp_text = temp_text + String.Format("{0}", m) + "分";
            }
            if (s > 0)
            {
                temp_text = temp_text + String.Format("{0}", s) + "秒";
            }
        }
        else
        {
            if (h > 0)
            {
                temp_text = temp_text + String.Format("{0}", h) + "hr";
            }
            if (m > 0)
            {
                temp_text = temp_text + String.Format("{0}", m) + "min";
            }
            if (s > 0)
            {
                temp_text = temp_text + String.Format("{0}", s) + "sec";
            }
        }
        // Shows the formatted duration next to the area name, then enables the dispatch button,
        // since a destination now exists.
        map_time.GetComponent<Text>().text = temp_text;

        //派遣ボタンアクティブ
        button_adventurer.GetComponent<Button>().interactable = true;

        // The sound plays before the map points are dimmed; the dimming below is purely visual and
        // only needs select_area to be set.
        au.PlayOneShot(button_push_sound);

        //マップポイントを冒険者の情報に変える
        foreach (AdventurerScript.AreaData ad in AdventurerScript.area_data)
        {
            GameObject map_point = map_point_layer.transform.Find("map_point_" + ad.id).gameObject;
            // The chosen point stays fully opaque and every other point drops to alpha 80. Points
            // hidden by SelectAdventurer stay hidden, since only their colour changes.
            if (ad.id == id)
            {
                map_point.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            }
            else
            {
                map_point.GetComponent<Image>().color = new Color32(255, 255, 255, 80);
            }
        }
    }

    //派遣ボタンをクリック
    public void ButtonRequestPush()
    {

        //状態チェック
        if (select_adventurer == -1)
        {
            // ButtonRequestPush checks in order that an adventurer is selected, that a destination
            // is chosen, and that the coins cover the price. Failing any check returns with no
            // change and no sound.
            return;
        }
        if (select_area == -1)
        {
            return;
        }
        //金額有無チェック
        if (adventurer_data[select_adventurer].price > ManagerScript.coin)
        {
            return;
        }

        //派遣した時の処理
        ManagerScript.adventurer_request_count += 1;
        //状態を冒険中にする
        adventurer_data[select_adventurer].state = 2;
        //冒険開始時間と冒険終了時間を直す
        adventurer_data[select_adventurer].starttime = DateTime.Now;
        // The return time is an absolute local clock time, so trips go on while the app is closed.
        // Sending an adventurer at 10:00:00 to a 600 s area sets gohometime to 10:10:00.
        adventurer_data[select_adventurer].gohometime = DateTime.Now.AddSeconds(area_data[select_area].time);
        //現在冒険中のエリアを反映する
        adventurer_data[select_adventurer].nowarea_id = select_area;
        //最後に向かったマップ
        adventurer_data[select_adventurer].last_area = select_area;
        //冒険者画像を消す
        GameObject ad = AdventurerMember.transform.Find("Adventurerobj" + select_adventurer).gameObject;
        ad.SetActive(false);

        //冒険中の冒険者の情報を出す・冒険者画像出す
        GameObject aad = AreaAdventurerMember.transform.Find("Adventurerobj" + select_adventurer).gameObject;
        aad.gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        aad.SetActive(true);
        aad.GetComponent<Animator>().SetBool("idle", false);
        GameObject aap = AreaAdventurerParameter.transform.Find("AdventurerParameter" + select_adventurer).gameObject;
        aap.SetActive(true);
        GameObject gohome_time = aap.transform.Find("GohomeTime").gameObject;
        // "HH:mm:ss" is the 24-hour local return time, for example 14:05:30.
        gohome_time.GetComponent<Text>().text = adventurer_data[select_adventurer].gohometime.ToString("HH:mm:ss");
        gohome_time.SetActive(true);
        GameObject slider = aap.transform.Find("Slider").gameObject;
        slider.SetActive(true);
        GameObject gohome_badge = aap.transform.Find("GohomeBadge").gameObject;
        gohome_badge.SetActive(false);


        //金を減らす
        ManagerScript.coin -= adventurer_data[select_adventurer].price;

        //areaadventurer_sortに追加
        area_adventurer_sort.Add(select_adventurer);

        //ウィンドウを隠す
        ButtonSelectAdventurerClosePush();
        // Cleared after ButtonSelectAdventurerClosePush so that Update does not treat the
        // adventurer just sent out as an open selection.
        select_adventurer = -1;
        au.PlayOneShot(button_push_sound);
    }

    //マップ選択画面を閉じるボタンを押したときの処理
    public void ButtonSelectAdventurerClosePush()
    {
        // Closing the window also clears the destination, resets the map text and disables the
        // dispatch button, so the next adventurer starts with nothing selected.
        select_adventurer_window.SetActive(false);

        //スクロールビューを初期化(マップを非選択に)
        select_area = -1;

        if (ManagerScript.setting_lang == 0)
        {
            map_name.GetComponent<Text>().text = "行き先を選択 →";
        }
        else
        {
            map_name.GetComponent<Text>().text = "Please select a destination.";
        }
        map_time.GetComponent<Text>().text = String.Empty;
        button_adventurer.GetComponent<Button>().interactable = false;

        //冒険者の選択画像を見えなくする
        foreach (Transform child in AdventurerMember.transform)
        {
            child.transform.Find("Select").gameObject.SetActive(false);        //AdventurerMemberの選択画像
        }

        // Tweens the camera back to the base position over 0.5 s instead of jumping there.
        iTween.MoveTo(maincamera.gameObject, iTween.Hash("position", ManagerScript.camera_pos, "time", 0.5f));
    }

    //冒険中の冒険者を閉じるボタンを押したときの処理
    public void ButtonSelectAreaAdventurerClosePush()
    {
        // Only hides the window. select_adventurer is left as it is, and the next click handler
        // resets it.
        select_area_adventurer.SetActive(false);
    }

    //ボタンを押した時のサウンド
    public void ButtonClosePushSound()
    {
        // The cancel clip is played in its own method, apart from the button-push sound used by
        // the other handlers.
        au.PlayOneShot(button_cancel_sound);
    }

    void OnDisable()
    {
        // Disabling the screen while the item window is open finishes the collection. The items
        // were already added when the window opened, so this returns the adventurer to the shop
        // and saves instead of leaving state 3 with the items credited.
        if (item_list_window.activeSelf)
        {
            ButtonItemgetPush();
        }
        //冒険者の選択画像を見えなくする
        foreach (Transform child in AreaAdventurerMember.transform)
        {
            child.transform.Find("Select").gameObject.SetActive(false);        //AreaAdevnturerMemberの選択画像
        }
        foreach (Transform child in AdventurerMember.transform)
        {
            child.transform.Find("Select").gameObject.SetActive(false);        //AdventurerMemberの選択画像
        }
        master_message_window.SetActive(false);
        select_adventurer_window.SetActive(false);
        select_area_adventurer.SetActive(false);
        // Closes the windows owned by the AdgerScript and SoothsayerScript components and runs
        // AdgerItemGet before saving, so whatever that call changes is included in the save below.
        managerobject.GetComponent<AdgerScript>().ButtonAdgerClosePush();
        managerobject.GetComponent<SoothsayerScript>().ButtonSoothsayerClosePush();
        managerobject.GetComponent<AdgerScript>().AdgerItemGet();
        iTween.Stop(maincamera.gameObject);
        soothsayerparticle.SetActive(false);
        // Saves both this class's data and the manager's data each time the screen is disabled.
        managerobject.GetComponent<ManagerScript>().DataSaveAdventurerScript();
        managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();
    }
    void OnApplicationQuit()
    {
        // Quitting saves only the adventurer data; the manager data is not saved here.
        managerobject.GetComponent<ManagerScript>().DataSaveAdventurerScript();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // Saves once on entering pause. The flag ignores further pause notifications until a
        // resume clears it, so the save is not repeated.
        if (pauseStatus == true && pause_flag == false)
        {
            pause_flag = true;
            managerobject.GetComponent<ManagerScript>().DataSaveAdventurerScript();
        }
        else
        {
            if (pauseStatus == false && pause_flag == true)
            {
                pause_flag = false;
            }
        }
    }



    //帰ってきたときに冒険中だった場合の対応
    public void ReturnRestart()
    {
        // Rebuilds the scene from the stored states, for example after returning to this screen:
        // shop models for state 1, area models and panels for states 2 and 3.
        for (int n = 0; n < AdventurerScript.adventurer_data.Length; n++)
        {
            AdventurerScript.AdventurerData ad = AdventurerScript.adventurer_data[n];
            if (ad.state == 1)
            {
                AdventurerMember.transform.Find("Adventurerobj" + ad.id.ToString()).gameObject.SetActive(true);
            }
            if (ad.state == 2 || ad.state == 3)
            {
                AreaAdventurerMember.transform.Find("Adventurerobj" + ad.id.ToString()).gameObject.SetActive(true);
                GameObject adp = AreaAdventurerParameter.transform.Find("AdventurerParameter" + ad.id).gameObject;
                GameObject gohome_time = adp.transform.Find("GohomeTime").gameObject;
                // Rewrites the return-time label, since the panel may not have been set up since
                // the trip began.
                gohome_time.GetComponent<Text>().text = AdventurerScript.adventurer_data[ad.id].gohometime.ToString("HH:mm:ss");
                GameObject slider = adp.transform.Find("Slider").gameObject;
                GameObject gohome_badge = adp.transform.Find("GohomeBadge").gameObject;
                if (DateTime.Now > ad.gohometime)
                {
                    ad.setstate(3);
                }
                if (ad.state == 2)
                {
                    GameObject aad = AreaAdventurerMember.transform.Find("Adventurerobj" + ad.id).gameObject;
                    aad.GetComponent<Animator>().SetBool("idle", false);
                    // While still travelling, the panel shows the return time and the slider with
                    // the badge hidden, the same layout ButtonRequestPush sets.
                    adp.SetActive(true);
                    gohome_time.SetActive(true);
                    slider.SetActive(true);
                    gohome_badge.SetActive(false);
                }
                else
                {
                    // Once returned, the panel shows only the badge, matching what
                    // AdventurerGohome leaves behind.
                    adp.SetActive(true);
                    gohome_time.SetActive(false);
                    slider.SetActive(false);
                    gohome_badge.SetActive(true);
                }
            }
        }
        // Finishes with the same state-to-visual sync and list rebuild that Update runs every
        // frame, so rotations and animations match the states before the next frame.
        AdventurerUpdate();
    }
}
