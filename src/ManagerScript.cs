/*
 * Loads the whole game state from PlayerPrefs at start-up, keeps the shared item, interior and
 * group tables plus running totals in static fields, and writes that state back through the
 * DataSave methods. Start restores settings, counters and item fields, then pushes saved values
 * into the adventurer, room, order and home components and calls their restart or refresh methods
 * before choosing the first screen. Update redraws the coin, fame and clock text every frame and
 * unlocks the adventurer, studio and room tabs once their order or fame conditions hold. The
 * *_active methods switch which panel is shown, and the setting methods change sound, music or
 * language and save at once. The static fields are public, so any script can change them between
 * saves.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Linq;

/// <summary>
/// Most game data sits in static fields, so it outlives any one instance and survives scene reloads
/// within a run. Only Start and the DataSave methods move it to and from PlayerPrefs.
/// </summary>
public class ManagerScript : MonoBehaviour
{
	
	/// <summary>
	/// Screen panels. Most *_active methods turn on exactly one of home, adventurer, studio, order,
	/// room, setting, resume, the three ledgers and awards, and turn all the others off.
	/// </summary>
	public GameObject home;
	public GameObject adventurer;
	public GameObject studio;
	public GameObject order;
	public GameObject room;
	public GameObject setting;
	public GameObject resume;
	public GameObject home_ledger;
	public GameObject studio_ledger;
	public GameObject adventurer_ledger;
	public GameObject awards;
	/// <summary>
	/// Update rewrites these four Text objects every frame. The add_performance methods also tween
	/// the colours of the coin and fame texts.
	/// </summary>
	public GameObject text_coin;
	public GameObject text_fame;
	public GameObject text_day;
	public GameObject text_time;
	/// <summary>
	/// Bottom tab bar. Start moves it up so it sits above the device's own bottom button area. The
	/// ledger, awards, setting and resume screens hide it.
	/// </summary>
	public GameObject main_button;
	/// <summary>
	/// Highlight behind the current tab. Its x is -256 for home, -128 for studio, 0 for adventurer,
	/// 128 for order and 256 for room.
	/// </summary>
	public GameObject button_select;
	/// <summary>
	/// Two different Button properties are in play on the tabs. enabled is set to false on the
	/// current tab so it can't be pressed again. interactable, set in Start and Update, is what
	/// unlocks the adventurer, studio and room tabs.
	/// </summary>
	public GameObject button_home;
	public GameObject button_studio;
	public GameObject button_adventurer;
	public GameObject button_order;
	public GameObject button_room;
	/// <summary>
	/// Parent of the five children glitter0 to glitter4 that button_update_effect animates over a
	/// newly unlocked tab.
	/// </summary>
	public GameObject update_effect;
    /// <summary>
    /// Start reads the lossyScale.y of this canvas's RectTransform to turn screen pixels into
    /// canvas units when it places the bottom buttons.
    /// </summary>
    public GameObject lossyScale_canvas;

	public static int state = 0; //0:ホーム画面1:冒険者ギルド2:工房3:注文処4:道具屋5:設定6:再開確認画面

    public GameObject DebugText;

	/// <summary>
	/// Update refills both strings every frame from DateTime.Now, as "MM/dd" and "HH:mm:ss".
	/// </summary>
	public static string nowday;
	public static string nowtime;

	//最大アイテム枠数
	public static readonly int maxitem = 173;

	//所持金
	public static int coin = 0;
	/// <summary>
	/// Fame also unlocks tabs on its own, whatever the orders say: any value above 0 opens
	/// adventurer, above 5 opens studio, and above 10 opens room.
	/// </summary>
	public static int fame = 0;
	public static readonly int maxfame = 9999;

	/// <summary>
	/// Stays false until Start has finished loading. Each DataSave method returns at once while it
	/// is false, so a disable or pause that arrives mid-load writes nothing over the saved game.
	/// </summary>
	public bool save_check_flag = false;
	/// <summary>
	/// Set on the first pause and cleared on resume. Repeated pause calls therefore save only once,
	/// and the resume branch runs only after a pause this object has handled.
	/// </summary>
	private bool pause_flag = false;

	//設定（SEのON/OFF）
	public static bool setting_se = true;
	/// <summary>
	/// Start and setting_se_change swap this button's sprite between setting_se_button_on and
	/// setting_se_button_off to match setting_se.
	/// </summary>
	public GameObject setting_se_button;

	//設定（BGMのON/OFF）
	public static bool setting_music = true;
	/// <summary>
	/// The basic button is a plain on/off toggle. The advanced panel replaces it once interior 5
	/// has state 1, and its four buttons map index 0 to off and 1 to 3 to bgm[0] to bgm[2].
	/// </summary>
	public GameObject setting_music_button_basic;
	public GameObject setting_music_button_advanced_p;
	public GameObject[] setting_music_button_advanced;

	//設定（現在のBGM曲）
	public static int setting_music_song= 1;

	//設定（言語）
	public static int setting_lang = 0; //0:日本語 1:English
	/// <summary>
	/// The enum values match the numbers stored in setting_lang, but this class compares
	/// setting_lang with 0 directly.
	/// </summary>
	public enum Lang { Ja = 0, En = 1 }
	public GameObject setting_lang_button;

	public Sprite setting_se_button_on;			//SE使用中
	public Sprite setting_se_button_off;		//SE未使用中
	public Sprite setting_music_button_on;		//BGM使用中
	public Sprite setting_music_button_off;		//BGM未使用中
	/// <summary>
	/// Both sprite arrays are indexed 0 to 3 in step with setting_music_button_advanced, so each
	/// needs at least four entries.
	/// </summary>
	public Sprite[] music_button_advanced_on;	//エクストラシートから選んでいるBGM
	public Sprite[] music_button_advanced_off;	//エクストラシートからBGM
	public Sprite setting_lang_button_ja;
	public Sprite setting_lang_button_en;

	//カメラの位置
	public static Vector3 camera_pos = new Vector3(-10, 7.76f, -10);

	//カメラの視野角
	public static readonly float camera_field_of_view = 39.4f;

	//アドガチャ
	public static bool adger_ad_view=false;                 //広告閲覧チェック

	/// <summary>
	/// DataSaveManagerScript stores the two rewarded flags but not the two close flags, so a close
	/// flag lasts only for the current run. resume_active still treats any of the four as a reason
	/// to open the adventurer screen.
	/// </summary>
	public static bool adger_ad_close=false;                //広告キャンセルチェック

	public static bool adger_ad_rewarded=false;             //報酬取得チェック

	/// <summary>
	/// Saved with DateTime.ToString and read back with DateTime.Parse. Both use the current
	/// culture, so the saved text has to parse under the same culture it was written in.
	/// </summary>
	public static DateTime adgertime;		                //どこでもドアの呼び出し時刻

	public static bool soothsayer_ad_close=false;           //広告キャンセルチェック

	public static bool soothsayer_ad_rewarded=false;        //報酬取得チェック

	public static DateTime soothsayertime;                  //大予言者の台の呼び出し時刻

	//修理屋に持っていける素材・アイテムの数
	public static int extension_counter = 3;

	//各アイテムのレシピ開放状態を記録
	public static int item_set_count = 0;

	//累計売却数
	public static int item_total_sold_count = 0;

	//累計売却額
	public static int item_total_sold_coin = 0;

	//納品数[ショップ]
	public static int item_shop_sold_count = 0;

	//納品数[留守ギルド]
	public static int item_absence_sold_count = 0;

	//消えた指名依頼数
	public static int adventurer_request_count = 0;

	//冒険者の受け取り数
	public static int adventurer_receipt_count = 0;

	//冒険者の雇用回数
	public static int adventurer_hire_count = 0;

	//冒険者マスターの会話数
	public static int adventurer_master_talk_count = 0;

	//チェック数[レシピ]
	public static int studio_make_recipe_count = 0;

	//制作・素材の失敗
	public static int studio_make_trash_count = 0;

	//制作の成功
	public static int studio_make_success_count = 0;

	//床補修
	public static int room_floorrepair_count = 0;

	//購入数[インテリア]
	public static int room_item_buy = 0;

	//増築回数
	public static int extension_floor = 0;

	/// <summary>
	/// One row of the interior table. Instances are copied by value, so the code changes state
	/// through room_item_data[i] directly.
	/// </summary>
	public struct RoomItemData
	{
		public int id;
		public string name_en;
		public string name_jp;
		public string add_itemname;
		public string del_itemname;
		/// <summary>
		/// Holds another entry's id, or -1 on the floor and wall rows. For example, cushion (8)
		/// points at stool (7) and bed (19) points at cheap bed (2). This class never reads it.
		/// </summary>
		public int prev_id;
		public int price;
		/// <summary>
		/// Starts at 0 in every row and is overwritten from the save. This class only tests it on
		/// entry 5, where 1 switches the music controls to the advanced panel.
		/// </summary>
		public int state;
		public string effect_en;
		public string effect_jp;
		public RoomItemData(int id_, string name_en_, string name_jp_, string add_itemname_, string del_itemname_, int prev_id_, int price_, int state_, string effect_en_, string effect_jp_)
		{
			id = id_;
			name_en = name_en_;
			name_jp = name_jp_;
			add_itemname = add_itemname_;
			del_itemname = del_itemname_;
			prev_id = prev_id_;
			price = price_;
			state = state_;
			effect_en = effect_en_;
			effect_jp = effect_jp_;
		}
	}

	//今日の売上
	public GameObject today_coin_obj;
	public GameObject today_num_obj;
	/// <summary>
	/// today_coin and today_num count sales for the calendar day held in today_date. Start zeroes
	/// both when today_date is not today, and TodayDataUpdate only redraws them.
	/// </summary>
	public static DateTime today_date;
	public static int today_coin;
	public static int today_num;


	/// <summary>
	/// Start places these three above the tab bar. put_all goes at x 256, and counter and extension
	/// share x -256.
	/// </summary>
	public GameObject home_button_put_all;
	public GameObject home_button_counter;
	public GameObject home_button_extension;
	/// <summary>
	/// Plays the coin, unlock and button one-shot sounds. The SE volume is set on
	/// GetComponent&lt;AudioSource&gt;() of this object, not through this field.
	/// </summary>
	public AudioSource au;
	public AudioClip coin_sound;
	public AudioClip button_update_effect_sound;
	public AudioClip button_push_sound;
	/// <summary>
	/// Background music source. Turning music off sets its volume to 0 instead of stopping it, so
	/// the clip keeps playing silently.
	/// </summary>
	public AudioSource au_bgm;
	/// <summary>
	/// The advanced buttons map songs 1 to 3 onto bgm[0] to bgm[2]. The basic path instead plays
	/// bgm[HomeScript.extension_lv].
	/// </summary>
	public AudioClip[] bgm = new AudioClip[3];

	//ゴミリスト
	public TrashListScript trash_list = new TrashListScript();

	//インテリアの数
	public static readonly int maxroomitem = 20;

	/// <summary>
	/// Array position must equal id. The code reads room_item_data[5] as the globe and saves
	/// positions 0 to maxroomitem - 1, which here covers all 20 rows.
	/// </summary>
	public static RoomItemData[] room_item_data = new RoomItemData[] {
   	 new RoomItemData(0, "Floor repair", "床補修", "floor", "floor_hole", -1 , 500, 0, "Other tools will become available to buy", "他の家具が買えるようになる"),
   	 new RoomItemData(1, "Wall", "壁", "wall", "wall_old", -1, 3500, 0, "", ""),
   	 new RoomItemData(2, "Cheap bed", "安いベッド", "cheapbed", "", 0, 300, 0, "Displays the amount of sales for 1 day", "1日の売上額を表示する"),
   	 new RoomItemData(3, "Carpet", "じゅうたん", "carpet", "", 0, 1000, 0, "Add a minimum/maximum button", "最大・最小ボタンを追加する"),
   	 new RoomItemData(4, "Clock", "置き時計", "clock", "", 0, 2000, 0, "Display the value of the next rank in Awards", "称号に次のランクまでの値を表示"),
   	 new RoomItemData(5, "Globe", "地球儀", "globe", "", 0, 1000, 0, "Add Music change button", "BGM変更ボタンを追加"),
   	 new RoomItemData(6, "Curtain", "カーテン", "curtain", "", 0, 1000, 0, "", ""),
   	 new RoomItemData(7, "Stool", "スツール", "stool", "", 0, 3000, 0 , "", ""),
   	 new RoomItemData(8, "Cushion", "クッション", "cushion", "", 7, 300, 0, "", ""),
   	 new RoomItemData(9, "Table", "テーブル", "table", "", 0, 3000, 0, "", ""),
   	 new RoomItemData(10, "Shelf", "棚", "shelf", "" ,0, 3000, 0, "The percentage of recipes complete is shown in Works", "制作帳にレシピのコンプリート率の表示"),
   	 new RoomItemData(11, "Bookshelf", "本棚", "bookshelf", "", 0, 3000, 0, "The selling price for items is shown in Sales", "販売帳にアイテムの売価を表示"),
   	 new RoomItemData(12, "Paint", "絵画", "paint", "", 0, 1000, 0, "A graph showing the percentage of materials gathered is shown in Gather", "仕入帳に素材の取得割合のグラフを表示"),
   	 new RoomItemData(13, "Houseplant", "観葉植物", "houseplant", "", 10, 300, 0, "", ""),
   	 new RoomItemData(14, "Fireplace", "暖炉", "fireplace", "", 0, 5000, 0, "", ""),
   	 new RoomItemData(15, "Candlestick", "燭台", "candlestick", "", 9, 3000, 0, "", ""),
   	 new RoomItemData(16, "Chandelier", "スタンドライト", "chandelier", "", 0, 3000, 0, "", ""),
   	 new RoomItemData(17, "Pottery", "壺", "pottery", "", 10, 300, 0, "", ""),
   	 new RoomItemData(18, "Book", "本", "book", "", 11, 300, 0, "", ""),
   	 new RoomItemData(19, "Bed", "ベッド", "bed", "cheapbed", 2, 4000, 0, "Displays the number of items and total sales for 1 day", "1日の売上額と個数を表示する")
	};

	/// <summary>
	/// Start rebuilds this list as item indexes ordered by group_id and then sort_num. The maxitem
	/// argument only presizes the list.
	/// </summary>
	public static List<ItemSortData> item_sort_list = new List<ItemSortData>(maxitem);
	/// <summary>
	/// One entry of item_sort_list. item_id is the index into item_data, and the other two fields
	/// are copied from that item so the list can be sorted.
	/// </summary>
	public struct ItemSortData
	{
		public int item_id;
		public int group_id;
		public int sort_num;
		public ItemSortData(int item_id_, int group_id_, int sort_num_)
		{
			item_id = item_id_;
			group_id = group_id_;
			sort_num = sort_num_;
		}
	}
	/// <summary>
	/// In group_data below, id equals array position and sort equals id. The item ordering in Start
	/// sorts on the item's group_id, not on this sort field.
	/// </summary>
	public struct GroupData
	{
		public int id;
		public string name_en;
		public string name_ja;
		public int sort;
		public GroupData(int id_, string name_en_, string name_ja_, int sort_)
		{
			id = id_;
			name_en = name_en_;
			name_ja = name_ja_;
			sort = sort_;
		}
	}
	/// <summary>
	/// Group 0 is a placeholder that no item row uses. Items use groups 1 to 14, for example 1 for
	/// gathered materials and 8 for weapons.
	/// </summary>
	public static GroupData[] group_data =
	{
		new GroupData(0,"-","-",0), //NoName(hazurewaku用)
 		new GroupData(1,"Material","素材",1),
		new GroupData(2,"Metal","金属",2),
		new GroupData(3,"Food","食べもの",3),
		new GroupData(4,"Drink","飲みもの",4),
		new GroupData(5,"Liquor","お酒",5),
		new GroupData(6,"Drug","くすり",6),
		new GroupData(7,"Health & Beauty","美容と健康",7),
		new GroupData(8,"Weapon","武器",8),
		new GroupData(9,"Armor","防具",9),
		new GroupData(10,"Magic","魔法",10),
		new GroupData(11,"Fire & Explosive","火と爆発",11),
		new GroupData(12,"Accessory & Jewelry","ファッションとアクセサリー",12),
		new GroupData(13,"Stationery","文房具",13),
		new GroupData(14,"Others","その他",14),
	};
	/// <summary>
	/// ItemData is a struct, so its fields must be changed through item_data[i] itself. Copying an
	/// element into a local and editing that changes only the copy, which is why Start assigns
	/// item_data[i].state and the rest in place.
	/// </summary>
	public struct ItemData
	{
		public int id;
		public string name;         //アイテム名(英語)
		public string name_en;      //アイテム名(英語)
		public string name_jp;      //アイテム名(日本語)
		public string spname;      //spriteの名前
		/// <summary>
		/// Ids of the two input items, or -1 for both on gathered items. For example, wine (9)
		/// takes grape (8) and glass (18), and excalibur (36) takes sacred sword (35) and diamond
		/// (34).
		/// </summary>
		public int material0;       //素材１
		public int material1;      //素材２
		public int price;           //販売価格
		public int popularity;      //納品に対して人気度を高める重み
		public int fame;            //有名度
		public int state;           //アイテムを所持しているか
		public int num;             //所持している個数
		public bool recipe;			//制作レシピを所持しているか
		public float offset;		//売却価格の増減倍率
		public int total_get_num;   //総取得個数
		public int total_sell_num;	//累計売却数
		public bool sale_lock_flag; //売却のロックフラグ
		/// <summary>
		/// Filled from rate0 to rate5. Gathered items carry nonzero rates, such as herb with 38, 1,
		/// 1, 0, 0, 0, while crafted items have all six at 0.
		/// </summary>
		public int[] area_item;     //エリアチェック用　各エリアの採取確率
		public int[] area_item_get_num; //各エリアの取得数
		public int group_id;   //どのグループに属しているか 
		public int sort_num;   //グループ内での表示順

		//構造体中身
		public ItemData(int id_, string name_, string name_en_, string name_jp_, string spname_, int material0_ , int material1_ , int price_, int popularity_ , int fame_ , int state_ , int num_ , bool recipe_, float offset_, bool sale_lock_flag_, int group_id_, int sort_num_, int rate0 , int rate1 , int rate2 , int rate3, int rate4, int rate5)
		{
			id = id_;
			name = name_;
			name_en = name_en_;
			name_jp = name_jp_;
			spname = spname_;
			material0 = material0_;
			material1 = material1_;
			price = price_;
			popularity = popularity_;
			fame = fame_;
			state = state_;
			num = num_;
			recipe =recipe_;
			offset = offset_;
			// Both running totals always start at 0 here. Start restores them from the
			// item_data_total_*_num keys.
			total_get_num = 0;
			total_sell_num = 0;
			sale_lock_flag = sale_lock_flag_;
			group_id = group_id_;
			sort_num = sort_num_;
			// The array has AdventurerScript.maxarea slots, but exactly six are written. maxarea
			// must therefore be at least 6 or building the table throws, and any slots past the
			// sixth stay 0.
			area_item = new int[AdventurerScript.maxarea];
			area_item[0] = rate0;
			area_item[1] = rate1;
			area_item[2] = rate2;
			area_item[3] = rate3;
			area_item[4] = rate4;
			area_item[5] = rate5;
			area_item_get_num = new int[AdventurerScript.maxarea];
			for(int i = 0; i < AdventurerScript.maxarea; i++)
			{
				area_item_get_num[i] = 0;
			}
		}
	}
	//item_id,group_id,sort_numが入ってます。
	//入力する時はgroup_dataを参照

	public static ItemData[] item_data =
	{
	/*  0 */ new ItemData(0,   "trash","Trash","がらくた","item_0", -1, -1, 1, 100, 0, 0, 0, false, (float)0.0, false, 14, 99, 0 , 0 , 0 , 0 , 0 , 0 ),//がらくた

	/*  1 */ new ItemData(1,   "herb","Herb","やくそう","item_1", -1, -1, 10, 80, 1, 1, 3, false, (float)0.0, true, 1, 1, 38, 1 , 1 , 0 , 0 , 0) ,//やくそう

	/*  2 */ new ItemData(2,   "book","Book","ブック","item_2", 29, 127, 650, 30, 1, 0, 0, false, (float)-0.3, false, 13, 40, 0 , 0 , 0 , 0 , 0 , 0) ,//本


	/*  3 */ new ItemData(3,   "wood","Wood","木材","item_3", -1, -1, 10, 50, 1, 0, 0, false, (float)-0.3, true, 1, 21, 36 , 1 , 1 , 5 , 0 , 0) ,//木材
	/*  4 */ new ItemData(4,   "honeycomb","Honeycomb","はちの巣","item_4", -1, -1, 20, 50, 1, 1, 1, false, (float)0.0, true, 1, 2, 34 , 8 , 0 , 0 , 0 , 0) ,//はちの巣
	/*  5 */ new ItemData(5,   "wheat","Wheat","麦","item_5", -1, -1, 30, 50, 1, 0, 0, false, (float)0.0, true, 1, 5, 0 , 20 , 0 , 0 , 50 , 0) ,//麦
	/*  6 */ new ItemData(6,   "apple","Apple","りんご","item_6", -1, -1, 10, 80, 1, 1, 1, false, (float)0.0, true, 1, 3, 34 , 8 , 0 , 0 , 0 , 0) ,//りんご
	/*  7 */ new ItemData(7,   "fish","Fish","魚","item_7", -1, -1, 20, 50, 1, 0, 0, false, (float)0.0, true, 1, 11, 0 , 20 , 50 , 66 , 0 , 0) ,//魚
	/*  8 */ new ItemData(8,   "grape","Grape","ぶどう","item_8", -1, -1, 20, 80, 1, 0, 0, false, (float)0.0, true, 1, 4, 6 , 21 , 0 , 0 , 35 , 0) ,//ぶどう
	/*  9 */ new ItemData(9,   "wine","Wine","ワイン","item_9", 8, 18, 180, 50, 1, 0, 0, false, (float)0.0, false, 5, 3, 0 , 0 , 0 , 0 , 0 , 0) ,//ワイン
	/* 10 */ new ItemData(10,  "butter","Butter","バター","item_10", 11, 17, 90, 50, 1, 0, 0, false, (float)-0.2, false, 3, 50, 0 , 0 , 0 , 0 , 0 , 0) ,//バター
	/* 11 */ new ItemData(11,  "milk","Milk","ミルク","item_11", -1, -1, 30, 50, 1, 0, 0, false, (float)0.0, true, 1, 6, 0 , 16 , 0 , 0 , 25 , 0) ,//牛乳


	/* 12 */ new ItemData(12,  "crystal","Crystal","クリスタル","item_12", -1, -1, 200, 30, 1, 0, 0, false, (float)0.0, true, 1, 38, 0 , 0 , 2 , 1 , 2 , 11) ,//クリスタル
	/* 13 */ new ItemData(13,  "iron ingot","Iron ingot","鉄塊","item_13", 81, 16, 150, 2, 1, 0, 0, false, (float)-0.3, false, 2, 1, 0 , 0 , 0 , 0 , 0 , 0) ,//鉄塊
	/* 14 */ new ItemData(14,  "silver ingot","Silver ingot","銀塊","item_14", 82, 16, 200, 2, 1, 0, 0, false, (float)-0.3, false, 2, 2, 0 , 0 , 0 , 0 , 0 , 0) ,//銀塊
	/* 15 */ new ItemData(15,  "gold ingot","Gold ingot","金塊","item_15", 83, 16, 400, 2, 1, 0, 0, false, (float)-0.3, false, 2, 3, 0 , 0 , 0 , 0 , 0 , 0) ,//金塊
	/* 16 */ new ItemData(16,  "charcoal","Charcoal","炭","item_16", -1, -1, 20, 50, 1, 0, 0, false, (float)0.0, true, 1, 31, 8 , 0 , 12 , 2 , 0 , 86) ,//炭
	/* 17 */ new ItemData(17,  "rock salt","Salt","塩","item_17", -1, -1, 20, 50, 1, 0, 0, false, (float)0.0, true, 1, 32, 0 , 0 , 0 , 60 , 2 , 30) ,//塩
	/* 18 */ new ItemData(18,  "glass","Glass","ガラス","item_18", 94, 16, 80, 10, 1, 0, 0, false, (float)-0.1, false, 14, 11, 0 , 0 , 0 , 0 , 0 , 0) ,//ガラス
	/* 19 */ new ItemData(19,  "lamp","Lamp","ランプ","item_19", 18, 15, 700, 40, 1, 0, 0, false, (float)0.0, false, 11, 13, 0 , 0 , 0 , 0 , 0 , 0) ,//ランプ
	/* 20 */ new ItemData(20,  "gunpowder","Gunpowder","火薬","item_20", 16, 21, 120, 10, 1, 0, 0, false, (float)-0.3, false, 11, 20, 0 , 0 , 0 , 0 , 0 , 0) ,//火薬
	/* 21 */ new ItemData(21,  "sulfur","Sulfur","硫黄","item_21", -1, -1, 50, 10, 1, 0, 0, false, (float)0.0, true, 1, 34, 0 , 0 , 1 , 1 , 3 , 11) ,//硫黄
	/* 22 */ new ItemData(22,  "bomb","Bomb","爆弾","item_22", 20, 13, 500, 10, 1, 0, 0, false, (float)0.0, false, 11, 22, 0 , 0 , 0 , 0 , 0 , 0) ,//爆弾

	/* 23 */ new ItemData(23,  "apple jam","Apple jam","りんごジャム","item_23", 6, 4, 70, 60, 1, 1, 0, true, (float)0.0, false, 3, 10, 0 , 0 , 0 , 0 , 0 , 0) ,//りんごジャム
	/* 24 */ new ItemData(24,  "grape jam","Grape jam","ぶどうジャム","item_24", 8, 4, 80, 60, 1, 0, 0, false, (float)0.0, false, 3, 11, 0 , 0 , 0 , 0 , 0 , 0) ,//ぶどうジャム
	/* 25 */ new ItemData(25,  "bread","Bread","パン","item_25", 11, 5, 100, 50, 1, 0, 0, false, (float)-0.1, false, 3, 80, 0 , 0 , 0 , 0 , 0 , 0) ,//パン
	/* 26 */ new ItemData(26,  "grape bread","Grape bread","ぶどうパン","item_26", 8, 25, 200, 40, 1, 0, 0, false, (float)-0.1, false, 3, 82, 0 , 0 , 0 , 0 , 0 , 0) ,//ぶどうパン
	/* 27 */ new ItemData(27,  "apple pie","Apple pie","りんごパイ","item_27", 6, 5, 80, 50, 1, 0, 0, false, (float)-0.2, false, 3, 20, 0 , 0 , 0 , 0 , 0 , 0) ,//りんごパイ

	/* 28 */ new ItemData(28,  "ointment","Ointment","きず薬","item_28", 18, 1, 150, 40, 1, 0, 0, false, (float)0.0, false, 6, 1, 0 , 0 , 0 , 0 , 0 , 0) ,//きず薬
	/* 29 */ new ItemData(29,  "paper","Paper","紙","item_29", 31, 3, 60, 40, 1, 0, 0, false, (float)-0.2, false, 13, 30, 0 , 0 , 0 , 0 , 0 , 0) ,//紙
	/* 30 */ new ItemData(30,  "holy water","Holy water","聖水","item_30", 31, 12, 280, 30, 1, 0, 0, false, (float)0.0, false, 10, 1, 0 , 0 , 0 , 0 , 0 , 0) ,//聖水
	/* 31 */ new ItemData(31,  "water of Arche Lake","Water of Arche lake","アルシュ湖の水","item_31", -1, -1, 10, 50, 1, 0, 0, false, (float)0.0, true, 1, 24, 0 , 45 , 0 , 0 , 0 , 0) ,//アルシュ湖の水

	/* 32 */ new ItemData(32,  "boomerang","Boomerang","ブーメラン","item_32", 13, 3, 200, 20, 1, 0, 0, false, (float)0.0, false, 8, 30, 0 , 0 , 0 , 0 , 0 , 0) ,//ブーメラン
	/* 33 */ new ItemData(33,  "broad sword","Broad sword","ブロードソード","item_33", 13, 14, 500, 10, 1, 0, 0, false, (float)0.0, false, 8, 20, 0 , 0 , 0 , 0 , 0 , 0) ,//ブロードソード

	/* 34 */ new ItemData(34,  "diamond","Diamond","ダイヤモンド","item_34", -1, -1, 1000, 5, 1, 0, 0, false, (float)0.0, true, 1, 39, 0 , 0 , 1 , 0 , 0 , 1) ,//ダイヤ
	/* 35 */ new ItemData(35,  "sacred sword","Sacred sword","セイクリッドソード","item_35", 33, 30, 2000, 3, 1, 0, 0, false, (float)0.0, false, 8, 21, 0 , 0 , 0 , 0 , 0 , 0) ,//聖剣
	/* 36 */ new ItemData(36,  "excalibur","Excalibur","エクスカリバー","item_36", 35, 34, 5000, 1, 1, 0, 0, false, (float)0.0, false, 8, 22, 0 , 0 , 0 , 0 , 0 , 0) ,//光輝く剣

	/* 37 */ new ItemData(37,  "verde flower","Verde flower","ヴェルデ花","item_37", -1, -1, 20, 50, 1, 0, 0, false, (float)0.0, true, 1, 23, 0 , 0 , 0 , 0 , 40 , 0) ,//ヴェルデ花
	/* 38 */ new ItemData(38,  "essential oil","Essential oil","精油","item_38", 37, 31, 80, 40, 1, 0, 0, false, (float)0.0, false, 7, 10, 0 , 0 , 0 , 0 , 0 , 0) ,//精油
	/* 39 */ new ItemData(39,  "soap","Soap","せっけん","item_39", 38, 16, 150, 40, 1, 0, 0, false, (float)-0.2, false, 7, 11, 0 , 0 , 0 , 0 , 0 , 0) ,//せっけん
	/* 40 */ new ItemData(40,  "perfume","Perfume","香水","item_40", 38, 18, 300, 20, 1, 0, 0, false, (float)0.0, false, 7, 12, 0 , 0 , 0 , 0 , 0 , 0) ,//香水

	/* 41 */ new ItemData(41,  "short sword","Short sword","ショートソード","item_41", 13, 12, 500, 10, 1, 0, 0, false, (float)0.0, false, 8, 10, 0 , 0 , 0 , 0 , 0 , 0) ,//ショートソード
	/* 42 */ new ItemData(42,  "gladius","Gladius","グラディウス","item_42", 41, 14, 1500, 3, 1, 0, 0, false, (float)0.0, false, 8, 11, 0 , 0 , 0 , 0 , 0 , 0) ,//グラディウス
	/* 43 */ new ItemData(43,  "golden harpe","Golden Harpe","黄金のハルパー","item_43", 42, 15, 4000, 1, 1, 0, 0, false, (float)0.0, false, 8, 12, 0 , 0 , 0 , 0 , 0 , 0) ,//金のハルパー

	/* 44 */ new ItemData(44,  "crown","Crown","王冠","item_44", 15, 34, 1800, 1, 1, 0, 0, false, (float)-0.3, false, 12, 40, 0 , 0 , 0 , 0 , 0 , 0) ,//王冠
	/* 45 */ new ItemData(45,  "antidotal herb","Antidotal herb","毒消し薬","item_45", 37, 28, 300, 30, 1, 0, 0, false, (float)0.0, false, 6, 2, 0 , 0 , 0 , 0 , 0 , 0) ,//毒消し草
	/* 46 */ new ItemData(46,  "blade boomerang","Blade boomerang","刃のブーメラン","item_46", 32, 13, 600, 15, 1, 0, 0, false, (float)0.0, false, 8, 31, 0 , 0 , 0 , 0 , 0 , 0) ,//刃のブーメラン

	/* 47 */ new ItemData(47,  "rod","Rod","ロッド","item_47", 14, 3, 300, 10, 1, 0, 0, false, (float)0.0, false, 8, 40, 0 , 0 , 0 , 0 , 0 , 0) ,//ロッド
	/* 48 */ new ItemData(48,  "crystal rod","Crystal rod","クリスタルロッド","item_48", 47, 12, 800, 5, 1, 0, 0, false, (float)0.0, false, 8, 41, 0 , 0 , 0 , 0 , 0 , 0) ,//クリスタルロッド
	/* 49 */ new ItemData(49,  "gold rod","Gold rod","金のロッド","item_49", 47, 15, 1200, 4, 1, 0, 0, false, (float)0.0, false, 8, 42, 0 , 0 , 0 , 0 , 0 , 0) ,//金のロッド
	/* 50 */ new ItemData(50,  "diamond rod","Diamond rod","ダイヤのロッド","item_50", 47, 34, 2000, 1, 1, 0, 0, false, (float)0.0, false, 8, 43, 0 , 0 , 0 , 0 , 0 , 0) ,//ダイヤのロッド

	/* 51 */ new ItemData(51,  "vine","Vine","木のつる","item_51", -1, -1, 10, 40, 1, 1, 1, false, (float)0.0, true, 1, 22, 32 , 2 , 1 , 5 , 0 , 0) ,//木の蔓
	/* 52 */ new ItemData(52,  "rope","Rope","ロープ","item_52", 51, 3, 60, 40, 1, 0, 0, false, (float)-0.2, false, 14, 10, 0 , 0 , 0 , 0 , 0 , 0) ,//ロープ
	/* 53 */ new ItemData(53,  "fish fries","Fish fries","魚のフライ","item_53", 7, 5, 90, 40, 1, 0, 0, false, (float)-0.2, false, 3, 61, 0 , 0 , 0 , 0 , 0 , 0) ,//魚のフライ
	/* 54 */ new ItemData(54,  "meat","Meat","けもの肉","item_54", -1, -1, 30, 30, 1, 0, 0, false, (float)0.0, true, 1, 12, 4 , 15 , 46 , 0 , 8 , 0) ,//けもの肉
	/* 55 */ new ItemData(55,  "hamburger","Hamburger","ハンバーガー","item_55", 54, 25, 210, 40, 1, 0, 0, false, (float)-0.2, false, 3, 93, 0 , 0 , 0 , 0 , 0 , 0) ,//ハンバーガー
	/* 56 */ new ItemData(56,  "gold key","Gold key","金の鍵","item_56", 15, 12, 800, 10, 1, 0, 0, false, (float)0.0, false, 12, 50, 0 , 0 , 0 , 0 , 0 , 0) ,//金の鍵

	/* 57 */ new ItemData(57,  "beast hide","Beast hide" ,"けもの皮","item_57", -1, -1, 50, 20, 1, 0, 0, false, (float)0.0, true, 1, 13, 6 , 15 , 36 , 0 , 6 , 0) ,//けもの皮
	/* 58 */ new ItemData(58,  "leather shoes","Leather shoes","革の靴","item_58", 57, 51, 120, 30, 1, 0, 0, false, (float)-0.2, false, 9, 4, 0 , 0 , 0 , 0 , 0 , 0) ,//革の靴
	/* 59 */ new ItemData(59,  "leather armour","Leather armour","革の鎧","item_59", 57, 15, 500, 30, 1, 0, 0, false, (float)0.0, false, 9, 2, 0 , 0 , 0 , 0 , 0 , 0) ,//革の鎧
	/* 60 */ new ItemData(60,  "leather shield","Leather shield","革の盾","item_60", 57, 13, 250, 30, 1, 0, 0, false, (float)0.0, false, 9, 3, 0 , 0 , 0 , 0 , 0 , 0) ,//革の盾
	/* 61 */ new ItemData(61,  "leather helmet","Leather helmet","革の兜","item_61", 57, 14, 300, 30, 1, 0, 0, false, (float)-0.1, false, 9, 1, 0 , 0 , 0 , 0 , 0 , 0) ,//革の兜

	/* 62 */ new ItemData(62,  "iron shoes","Iron shoes","鉄の靴","item_62", 58, 13, 400, 15, 1, 0, 0, false, (float)-0.2, false, 9, 8, 0 , 0 , 0 , 0 , 0 , 0) ,//鉄の靴
	/* 63 */ new ItemData(63,  "iron armour","Iron armour","鉄の鎧","item_63", 59, 13, 750, 15, 1, 0, 0, false, (float)0.0, false, 9, 6, 0 , 0 , 0 , 0 , 0 , 0) ,//鉄の鎧
	/* 64 */ new ItemData(64,  "iron shield","Iron shield","鉄の盾","item_64", 60, 13, 500, 15, 1, 0, 0, false, (float)0.0, false, 9, 7, 0 , 0 , 0 , 0 , 0 , 0) ,//鉄の盾
	/* 65 */ new ItemData(65,  "iron helmet","Iron helmet","鉄の兜","item_65", 61, 13, 550, 15, 1, 0, 0, false, (float)-0.1, false, 9, 5, 0 , 0 , 0 , 0 , 0 , 0) ,//鉄の兜

	/* 66 */ new ItemData(66,  "silver shoes","Silver shoes","銀の靴","item_66", 58, 14, 550, 8, 1, 0, 0, false, (float)-0.2, false, 9, 12, 0 , 0 , 0 , 0 , 0 , 0) ,//銀の靴
	/* 67 */ new ItemData(67,  "silver armour","Silver armour","銀の鎧","item_67", 59, 14, 900, 8, 1, 0, 0, false, (float)0.0, false, 9, 10, 0 , 0 , 0 , 0 , 0 , 0) ,//銀の鎧
	/* 68 */ new ItemData(68,  "silver shield","Silver shield","銀の盾","item_68", 60, 14, 650, 8, 1, 0, 0, false, (float)0.0, false, 9, 11, 0 , 0 , 0 , 0 , 0 , 0) ,//銀の盾
	/* 69 */ new ItemData(69,  "silver helmet","Silver helmet","銀の兜","item_69", 61, 14, 700, 8, 1, 0, 0, false, (float)-0.1, false, 9, 9, 0 , 0 , 0 , 0 , 0 , 0) ,//銀の兜

	/* 70 */ new ItemData(70,  "gold shoes","Gold shoes","金の靴","item_70", 58, 15, 850, 4, 1, 0, 0, false, (float)-0.2, false, 9, 16, 0 , 0 , 0 , 0 , 0 , 0) ,//金の靴
	/* 71 */ new ItemData(71,  "gold armour","Gold armour","金の鎧","item_71", 59, 15, 1200, 4, 1, 0, 0, false, (float)0.0, false, 9, 14, 0 , 0 , 0 , 0 , 0 , 0) ,//金の鎧
	/* 72 */ new ItemData(72,  "gold shield","Gold shield","金の盾","item_72", 60, 15, 950, 4, 1, 0, 0, false, (float)0.0, false, 9, 15, 0 , 0 , 0 , 0 , 0 , 0) ,//金の盾
	/* 73 */ new ItemData(73,  "gold helmet","Gold helmet","金の兜","item_73", 61, 15, 1000, 4, 1, 0, 0, false, (float)-0.1, false, 9, 13, 0 , 0 , 0 , 0 , 0 , 0) ,//金の兜

	/* 74 */ new ItemData(74,  "bag","Bag","かばん","item_74", 52, 57, 300, 30, 1, 0, 0, false, (float)-0.3, false, 12, 20, 0 , 0 , 0 , 0 , 0 , 0) ,//かばん

	/* 75 */ new ItemData(75,  "meat pie","Meat pie","ミートパイ","item_75", 54, 5, 100, 40, 1, 0, 0, false, (float)-0.2, false, 3, 76, 0 , 0 , 0 , 0 , 0 , 0) ,//肉のパイ

	/* 76 */ new ItemData(76,  "spirit stone","Spirit stone","精霊石","item_76", 12, 30, 600, 10, 1, 0, 0, false, (float)0.0, false, 10, 2, 0 , 0 , 0 , 0 , 0 , 0) ,//精霊石
	/* 77 */ new ItemData(77,  "recovery herb","Recovery herb","回復ハーブ","item_77", 1, 37, 80, 50, 1, 0, 0, false, (float)-0.2, false, 6, 3, 0 , 0 , 0 , 0 , 0 , 0) ,//回復ハーブ

	/* 78 */ new ItemData(78,  "drum","Drum","太鼓","item_78", 57, 3, 150, 10, 1, 0, 0, false, (float)-0.3, false, 14, 53, 0 , 0 , 0 , 0 , 0 , 0) ,//太鼓
	/* 79 */ new ItemData(79,  "grappling hook","Grappling hook","かぎ縄","item_79", 52, 13, 400, 10, 1, 0, 0, false, (float)-0.1, false, 8, 70, 0 , 0 , 0 , 0 , 0 , 0) ,//かぎ縄

	/* 80 */ new ItemData(80,  "mix juice","Mix juice","ミックスジュース","item_80", 6, 8, 70, 60, 1, 0, 0, false, (float)0.0, false, 4, 1, 0 , 0 , 0 , 0 , 0 , 0) ,//ミックスジュース

	/* 81 */ new ItemData(81,  "iron ore","Iron ore","鉄鉱石","item_81", -1, -1, 50, 1, 1, 0, 0, false, (float)0.0, true, 1, 35, 0 , 0 , 16 , 0 , 2 , 40) ,//鉄鉱石
	/* 82 */ new ItemData(82,  "silver ore","Silver ore","銀鉱石","item_82", -1, -1, 100, 1, 1, 0, 0, false, (float)0.0, true, 1, 36, 0 , 0 , 0 , 0 , 1 , 16) ,//銀鉱石
	/* 83 */ new ItemData(83,  "gold ore","Gold ore","金鉱石","item_83", -1, -1, 200, 1, 1, 0, 0, false, (float)0.0, true, 1, 37, 0 , 0 , 3 , 0 , 1 , 5) ,//金鉱石

	/* 84 */ new ItemData(84,  "herbal honey","Herbal honey","ハーブはちみつ","item_84", 1, 4, 70, 40, 1, 0, 0, false, (float)-0.2, false, 3, 40, 0 , 0 , 0 , 0 , 0 , 0) ,//ハーブはちみつ
	/* 85 */ new ItemData(85,  "herbal tea","Herbal tea","ハーブティー","item_85", 1, 31, 60, 50, 1, 0, 0, false, (float)-0.2, false, 4, 2, 0 , 0 , 0 , 0 , 0 , 0) ,//ハーブティー
	/* 86 */ new ItemData(86,  "herb fish","Herb fish","魚の香草焼き","item_86", 1, 7, 70, 40, 1, 0, 0, false, (float)-0.2, false, 3, 60, 0 , 0 , 0 , 0 , 0 , 0) ,//魚の香草焼き
	/* 87 */ new ItemData(87,  "grilled fish","Grilled fish","炭火焼き魚","item_87", 7, 16, 80, 40, 1, 0, 0, false, (float)-0.2, false, 3, 63, 0 , 0 , 0 , 0 , 0 , 0) ,//炭火焼き魚
	/* 88 */ new ItemData(88,  "salted fish","Salted fish","魚の塩漬け","item_88", 7, 17, 80, 30, 1, 0, 0, false, (float)0.0, false, 3, 64, 0 , 0 , 0 , 0 , 0 , 0) ,//魚の塩漬け

	/* 89 */ new ItemData(89,  "grape pie","Grape pie","ぶどうパイ","item_89", 5, 8, 90, 50, 1, 0, 0, false, (float)-0.2, false, 3, 21, 0 , 0 , 0 , 0 , 0 , 0) ,//深く赤いぶどうのパイ
	/* 90 */ new ItemData(90,  "roasted grapes","Roasted grapes","焼きぶどう","item_90", 8, 16, 80, 40, 1, 0, 0, false, (float)-0.2, false, 3, 30, 0 , 0 , 0 , 0 , 0 , 0) ,//焼きぶどう
	/* 91 */ new ItemData(91,  "roasted apples","Roasted apples","焼きりんご","item_91", 6, 16, 70, 40, 1, 0, 0, false, (float)-0.2, false, 3, 31, 0 , 0 , 0 , 0 , 0 , 0) ,//焼きりんご
	/* 92 */ new ItemData(92,  "herb salt","Herb salt","ハーブソルト","item_92", 1, 17, 70, 30, 1, 0, 0, false, (float)-0.2, false, 3, 41, 0 , 0 , 0 , 0 , 0 , 0) ,//ハーブソルト
	/* 93 */ new ItemData(93,  "honey salt","Honey salt","ハニーソルト","item_93", 4, 17, 80, 30, 1, 0, 0, false, (float)-0.2, false, 3, 42, 0 , 0 , 0 , 0 , 0 , 0) ,//ハニーソルト
	/* 94 */ new ItemData(94,  "sand","Sand","すな","item_94", -1, -1, 20, 10, 1, 0, 0, false, (float)-0.2, true, 1, 33, 0 , 0 , 20 , 60 , 0 , 0) ,//すな


	/* 95 */ new ItemData(95,  "Pencil","Pencil","えんぴつ","item_95", 3, 16, 80, 30, 1, 0, 0, false, (float)0.0, false, 13, 12, 0 , 0 , 0 , 0 , 0 , 0) ,//えんぴつ
	/* 96 */ new ItemData(96,  "sausage","Sausage","ソーセージ","item_96", 54, 1, 80, 50, 1, 0, 0, false, (float)-0.2, false, 3, 72, 0 , 0 , 0 , 0 , 0 , 0) ,//ソーセージ
	/* 97 */ new ItemData(97,  "stew","Stew","シチュー","item_97", 54, 9, 370, 40, 1, 0, 0, false, (float)-0.2, false, 3, 74, 0 , 0 , 0 , 0 , 0 , 0) ,//シチュー
	/* 98 */ new ItemData(98,  "steak","Steak","ステーキ","item_98", 54, 16 , 90, 40, 1, 0, 0, false, (float)-0.2, false, 3, 73, 0 , 0 , 0 , 0 , 0 , 0) ,//ステーキ

	/* 99 */ new ItemData(99,  "ham","Ham","ハム","item_99", 54, 17, 90, 50, 1, 0, 0, false, (float)-0.2, false, 3, 70, 0 , 0 , 0 , 0 , 0 , 0) ,//ハム
	/* 100 */ new ItemData(100,  "ale","Ale","ビール","item_100", 5, 31, 100, 60, 1, 0, 0, false, (float)0.0, false, 5, 4, 0 , 0 , 0 , 0 , 0 , 0) ,//エール


	/* 101 */ new ItemData(101,  "tuna salad sandwich","Tuna salad sandwich","ツナサンド","item_101", 25, 7, 200, 40, 1, 0, 0, false, (float)-0.2, false, 3, 90, 0 , 0 , 0 , 0 , 0 , 0) ,//ツナサンド
	/* 102 */ new ItemData(102,  "fried fish sandwich","Fried fish sandwich","魚フライサンド","item_102", 25, 53, 350, 40, 1, 0, 0, false, (float)-0.2, false, 3, 92, 0 , 0 , 0 , 0 , 0 , 0) ,//魚フライサンド
	/* 103 */ new ItemData(103,  "hot dog","Hot dog","ホットドッグ","item_103", 25, 96, 340, 40, 1, 0, 0, false, (float)-0.2, false, 3, 94, 0 , 0 , 0 , 0 , 0 , 0) ,//ホットドッグ
	/* 104 */ new ItemData(104,  "ham sandwich","Ham sandwich","ハムサンド","item_104", 25, 99, 350, 40, 1, 0, 0, false, (float)-0.2, false, 3, 91, 0 , 0 , 0 , 0 , 0 , 0) ,//ハムサンド
	/* 105 */ new ItemData(105,  "buttered toast","Buttered toast","バタートースト","item_105", 25, 10, 350, 40, 1, 0, 0, false, (float)-0.2, false, 3, 86, 0 , 0 , 0 , 0 , 0 , 0) ,//バタートースト
	/* 106 */ new ItemData(106,  "ham steak","Ham steak","厚切りハムステーキ","item_106", 99, 16, 190, 40, 1, 0, 0, false, (float)-0.2, false, 3, 75, 0 , 0 , 0 , 0 , 0 , 0) ,//厚切りハムステーキ


	/* 107 */ new ItemData(107,  "torch","Torch","たいまつ","item_107", 3, 38, 200, 50, 1, 0, 0, false, (float)0.0, false, 11, 10, 0 , 0 , 0 , 0 , 0 , 0) ,//たいまつ
	/* 108 */ new ItemData(108,  "diamond ring","Diamond ring","ダイヤの指輪","item_108", 34, 14, 1600, 5, 1, 0, 0, false, (float)0.0, false, 12, 31, 0 , 0 , 0 , 0 , 0 , 0) ,//ダイヤの指輪
	/* 109 */ new ItemData(109,  "amethyst ring","Amethyst ring","アメシストの指輪","item_109", 12, 14, 700, 10, 1, 0, 0, false, (float)0.0, false, 12, 30, 0 , 0 , 0 , 0 , 0 , 0) ,//アメシストの指輪

	/* 110 */ new ItemData(110,  "bow","Bow","弓","item_110", 3, 52, 180, 30, 1, 0, 0, false, (float)0.0, false, 8, 50, 0 , 0 , 0 , 0 , 0 , 0) ,//弓

	/* 111 */ new ItemData(111,  "wreath","Wreath","リース","item_111", 51, 37, 100, 30, 1, 0, 0, false, (float)0.0, false, 14, 42, 0 , 0 , 0 , 0 , 0 , 0) ,//リース
	/* 112 */ new ItemData(112,  "wandpaper","Sandpaper","サンドペーパー","item_112", 94, 29, 200, 30, 1, 0, 0, false, (float)-0.3, false, 14, 50, 0 , 0 , 0 , 0 , 0 , 0) ,//サンドペーパー
	/* 113 */ new ItemData(113,  "hourglass","Hourglass","砂時計","item_113", 94, 18, 250, 30, 1, 0, 0, false, (float)0.0, false, 14, 51, 0 , 0 , 0 , 0 , 0 , 0) ,//砂時計
	/* 114 */ new ItemData(114,  "magicbook","Magic book","魔法の書","item_114", 76, 2, 3000, 10, 1, 0, 0, false, (float)-0.3, false, 10, 200, 0 , 0 , 0 , 0 , 0 , 0) ,//魔法の書
	/* 115 */ new ItemData(115,  "magicrod","Magic rod","魔法のロッド","item_115", 76, 47, 2000, 10, 1, 0, 0, false, (float)0.0, false, 10, 201, 0 , 0 , 0 , 0 , 0 , 0) ,//魔法のロッド
	/* 116 */ new ItemData(116,  "magicring","Magic ring","魔法の指輪","item_116", 76, 14, 1500, 10, 1, 0, 0, false, (float)0.0, false, 10, 202, 0 , 0 , 0 , 0 , 0 , 0) ,//魔法の指輪
	/* 117 */ new ItemData(117,  "magickey","Magic key","魔法の鍵","item_117", 76, 15, 1500, 10, 1, 0, 0, false, (float)0.0, false, 10, 203, 0 , 0 , 0 , 0 , 0 , 0) ,//魔法の鍵
	/* 118 */ new ItemData(118,  "magiccrystalball","Magic crystal ball","魔法の水晶玉","item_118", 76, 12, 1000, 10, 1, 0, 0, false, (float)0.0, false, 10, 204, 0 , 0 , 0 , 0 , 0 , 0) ,//魔法の水晶玉


	/* 119 */ new ItemData(119,  "warmmilk","Warm milk","ホットミルク","item_119", 11, 4, 100, 50, 1, 0, 0, false, (float)0.0, false, 4, 3, 0 , 0 , 0 , 0 , 0 , 0) ,//ホットミルク
	/* 120 */ new ItemData(120,  "cider","Cider","りんご酒","item_120", 6, 18, 170, 50, 1, 0, 0, false, (float)0.0, false, 5, 2, 0 , 0 , 0 , 0 , 0 , 0) ,//りんご酒
	/* 121 */ new ItemData(121,  "mead","Mead","はちみつ酒","item_121", 4, 31, 90, 50, 1, 0, 0, false, (float)0.0, false, 5, 1, 0 , 0 , 0 , 0 , 0 , 0) ,//はちみつ酒

	/* 122 */ new ItemData(122,  "match","Match" ,"マッチ","item_122", 21, 3, 120, 50, 1, 0, 0, false, (float)-0.2, false, 11, 12, 0 , 0 , 0 , 0 , 0 , 0) ,//マッチ

	/* 123 */ new ItemData(123,  "saint shoes","Saint shoes" ,"聖なる靴","item_123", 66, 30, 1300, 10, 1, 0, 0, false, (float)-0.2, false, 10, 103, 0 , 0 , 0 , 0 , 0 , 0) ,//聖なる靴
	/* 124 */ new ItemData(124,  "saint armour","Saint armour" ,"聖なる鎧","item_124", 67, 30, 1650, 10, 1, 0, 0, false, (float)0.0, false, 10, 101, 0 , 0 , 0 , 0 , 0 , 0) ,//聖なる鎧
	/* 125 */ new ItemData(125,  "saint shield","Saint shield" ,"聖なる盾","item_125", 68, 30, 1400, 10, 1, 0, 0, false, (float)0.0, false, 10, 102, 0 , 0 , 0 , 0 , 0 , 0) ,//聖なる盾
	/* 126 */ new ItemData(126,  "saint helmet","Saint helmet" ,"聖なる兜","item_126", 69, 30, 1450, 10, 1, 0, 0, false, (float)-0.1, false, 10, 100, 0 , 0 , 0 , 0 , 0 , 0) ,//聖なる兜

	/* 127 */ new ItemData(127,  "ink","Ink","インク","item_127", 13, 1, 250, 50, 1, 0, 0, false, (float)0.0, false, 13, 20, 0 , 0 , 0 , 0 , 0 , 0) ,//インク
	/* 128 */ new ItemData(128,  "dip pen","Dip pen","ペン","item_128", 3, 15, 550, 50, 1, 0, 0, false, (float)0.0, false, 13, 10, 0 , 0 , 0 , 0 , 0 , 0) ,//ペン

	/* 129 */ new ItemData(129,  "candle","Candle","ろうそく","item_129", 4, 52, 200, 50, 1, 0, 0, false, (float)0.0, false, 11, 11, 0 , 0 , 0 , 0 , 0 , 0) ,//ろうそく

	/* 130 */ new ItemData(130,  "moisture balm","Moisture balm","美容クリーム","item_130", 4, 38, 200, 40, 1, 0, 0, false, (float)-0.2, false, 7, 13, 0 , 0 , 0 , 0 , 0 , 0) ,//保湿剤
	/* 131 */ new ItemData(131,  "potpourri","Potpourri","ポプリ","item_131", 37, 38, 200, 30, 1, 0, 0, false, (float)-0.2, false, 14, 40, 0 , 0 , 0 , 0 , 0 , 0) ,//ポプリ
	/* 132 */ new ItemData(132,  "moist potpourri","Moist potpourri","モイストポプリ","item_132", 37, 17, 100, 30, 1, 0, 0, false, (float)-0.2, false, 14, 41, 0 , 0 , 0 , 0 , 0 , 0) ,//モイストポプリ
	/* 133 */ new ItemData(133,  "firecracker","Firecracker","爆竹","item_133", 20, 29, 400, 10, 1, 0, 0, false, (float)0.0, false, 11, 21, 0 , 0 , 0 , 0 , 0 , 0) ,//爆竹
	/* 134 */ new ItemData(134,  "feather","Feather","鳥のはね","item_134", -1, -1, 10, 10, 1, 0, 0, false, (float)-0.2, true, 1, 15, 2 , 20 , 10 , 0 , 0 , 0) ,//はね
	/* 135 */ new ItemData(135,  "feather crown","Feather crown","羽根かんむり","item_135", 134, 57, 200, 30, 1, 0, 0, false, (float)0.0, false, 12, 11, 0 , 0 , 0 , 0 , 0 , 0) ,//羽根かんむり
	/* 136 */ new ItemData(136,  "feather plume","Feather plume","羽根かざり","item_136", 134, 14, 400, 30, 1, 0, 0, false, (float)0.0, false, 12, 12, 0 , 0 , 0 , 0 , 0 , 0) ,//羽根かざり

	/* 137 */ new ItemData(137,  "quill pen","Quill pen","羽根ペン","item_137", 134, 15, 600, 50, 1, 0, 0, false, (float)0.0, false, 13, 11, 0 , 0 , 0 , 0 , 0 , 0) ,//羽根ペン

	/* 138 */ new ItemData(138,  "arrow","Arrow","矢","item_138", 3, 134, 100, 30, 1, 0, 0, false, (float)0.0, false, 8, 60, 0 , 0 , 0 , 0 , 0 , 0) ,//矢
	/* 139 */ new ItemData(139,  "iron arrow","Iron arrow","鉄の矢","item_139", 138, 13, 450, 30, 1, 0, 0, false, (float)0.0, false, 8, 61, 0 , 0 , 0 , 0 , 0 , 0) ,//鉄の矢
	/* 140 */ new ItemData(140,  "silver arrow","Silver arrow","銀の矢","item_140", 138, 14, 500, 30, 1, 0, 0, false, (float)0.0, false, 8, 62, 0 , 0 , 0 , 0 , 0 , 0) ,//銀の矢
	/* 141 */ new ItemData(141,  "gold arrow","Gold arrow","金の矢","item_141", 138, 15, 700, 30, 1, 0, 0, false, (float)0.0, false, 8, 63, 0 , 0 , 0 , 0 , 0 , 0) ,//金の矢
	/* 142 */ new ItemData(142,  "magic arrow","Magic arrow","魔法の矢","item_142", 138, 76, 1000, 20, 1, 0, 0, false, (float)0.0, false, 10, 206, 0 , 0 , 0 , 0 , 0 , 0) ,//魔法の矢
	/* 143 */ new ItemData(143,  "saint arrow","Saint arrow","聖なる矢","item_143", 140, 30, 1200, 20, 1, 0, 0, false, (float)0.0, false, 10, 105, 0 , 0 , 0 , 0 , 0 , 0) ,//聖なる矢

	/* 144 */ new ItemData(144,  "crossbow","Crossbow","クロスボウ","item_144", 110, 13, 750, 30, 1, 0, 0, false, (float)-0.2, false, 8, 51, 0 , 0 , 0 , 0 , 0 , 0) ,//クロスボウ

	/* 145 */ new ItemData(145,  "honey toast","Honey toast","ハニートースト","item_145", 25, 4, 200, 40, 1, 0, 0, false, (float)-0.2, false, 3, 85, 0 , 0 , 0 , 0 , 0 , 0) ,//ハニートースト

	/* 146 */ new ItemData(146,  "wool","Wool","羊毛","item_146", -1, -1, 30, 10, 1, 0, 0, false, (float)0.0, true, 1, 14, 0 , 8 , 0 , 0 , 25 , 0) ,//羊毛
	/* 147 */ new ItemData(147,  "brush","Brush","ブラシ","item_147", 146, 3, 150, 50, 1, 0, 0, false, (float)-0.3, false, 14, 52, 0 , 0 , 0 , 0 , 0 , 0) ,//ブラシ
	/* 148 */ new ItemData(148,  "feather hat","Feather hat","羽根ぼうし","item_148", 146, 134, 200, 40, 1, 0, 0, false, (float)0.0, false, 12, 13, 0 , 0 , 0 , 0 , 0 , 0) ,//羽根ぼうし
	/* 149 */ new ItemData(149,  "fur coat","Fur coat","毛皮のコート","item_149", 146, 57, 250, 30, 1, 0, 0, false, (float)0.0, false, 12, 14, 0 , 0 , 0 , 0 , 0 , 0) ,//毛皮のコート

	/* 150 */ new ItemData(150,  "salt lamp","Salt lamp","岩塩ランプ","item_150", 19, 17, 1000, 30, 1, 0, 0, false, (float)0.0, false, 11, 14, 0 , 0 , 0 , 0 , 0 , 0) ,//岩塩ランプ
	/* 151 */ new ItemData(151,  "magic lamp","Magic lamp","魔法のランプ","item_151", 19, 76, 2500, 10, 1, 0, 0, false, (float)0.0, false, 10, 207, 0 , 0 , 0 , 0 , 0 , 0) ,//魔法のランプ


	/* 152 */ new ItemData(152,  "cookie","Cookie","クッキー","item_152", 5, 10, 200, 80, 1, 0, 0, false, (float)-0.2, false, 3, 32, 0 , 0 , 0 , 0 , 0 , 0) ,//クッキー
	/* 153 */ new ItemData(153,  "meuniere","Meuniere","ムニエル","item_153", 7, 10, 200, 40, 1, 0, 0, false, (float)-0.2, false, 3, 62, 0 , 0 , 0 , 0 , 0 , 0) ,//ムニエル

	/* 154 */ new ItemData(154,  "fire arrow","Fire arrow","火矢","item_154", 138, 38, 400, 10, 1, 0, 0, false, (float)0.0, false, 11, 23, 0 , 0 , 0 , 0 , 0 , 0) ,//火矢
	/* 155 */ new ItemData(155,  "explosive arrow","Explosive arrow","爆発矢","item_155", 138, 20, 500, 8, 1, 0, 0, false, (float)0.0, false, 11, 24, 0 , 0 , 0 , 0 , 0 , 0) ,//爆発矢

	/* 156 */ new ItemData(156,  "smoked fish","Smoked fish","魚のくん製","item_156", 7, 3, 90, 40, 1, 0, 0, false, (float)0.0, false, 3, 66, 0 , 0 , 0 , 0 , 0 , 0) ,//魚のくん製
	/* 157 */ new ItemData(157,  "bacon","Bacon","ベーコン","item_157", 54, 3, 100, 80, 1, 0, 0, false, (float)-0.2, false, 3, 71, 0 , 0 , 0 , 0 , 0 , 0) ,//ベーコン

	/* 158 */ new ItemData(158,  "witch hat","Witch hat","魔法使いの帽子","item_158", 146, 76, 800, 10, 1, 0, 0, false, (float)-0.1, false, 10, 208, 0 , 0 , 0 , 0 , 0 , 0) ,//魔法使いの帽子
	/* 159 */ new ItemData(159,  "angel wings","Angel wings","天使の翼","item_159", 134, 30, 400, 10, 1, 0, 0, false, (float)-0.1, false, 10, 106, 0 , 0 , 0 , 0 , 0 , 0) ,//天使の翼

	/* 160 */ new ItemData(160,  "apple bread","Apple bread","りんごパン","item_160", 25, 6, 190, 40, 1, 0, 0, false, (float)0.0, false, 3, 81, 0 , 0 , 0 , 0 , 0 , 0) ,//りんごパン
	/* 161 */ new ItemData(161,  "apple jam buns","Apple jam buns","りんごジャムパン","item_161", 25, 23, 340, 40, 1, 0, 0, false, (float)-0.2, false, 3, 83, 0 , 0 , 0 , 0 , 0 , 0) ,//りんごジャムパン
	/* 162 */ new ItemData(162,  "grape jam buns","Grape jam buns","ぶどうジャムパン","item_162", 25, 24, 350, 40, 1, 0, 0, false, (float)-0.2, false, 3, 84, 0 , 0 , 0 , 0 , 0 , 0) ,//ブドウジャムパン

	/* 163 */ new ItemData(163,  "silver bow","Silver bow","銀の弓","item_163", 110, 14, 800, 10, 1, 0, 0, false, (float)0.0, false, 8, 52, 0 , 0 , 0 , 0 , 0 , 0) ,//銀の弓
	/* 164 */ new ItemData(164,  "gold bow","Gold bow","金の弓","item_164", 110, 15, 1000, 10, 1, 0, 0, false, (float)0.0, false, 8, 53, 0 , 0 , 0 , 0 , 0 , 0) ,//金の弓

	/* 165 */ new ItemData(165,  "glass tank","Glass tank","水槽","item_165", 18, 31, 300, 10, 1, 0, 0, false, (float)0.0, false, 14, 60, 0 , 0 , 0 , 0 , 0 , 0) ,//水槽
	/* 166 */ new ItemData(166,  "aquarium","Aquarium","アクアリウム","item_166", 165, 7, 500, 10, 1, 0, 0, false, (float)0.0, false, 14, 61, 0 , 0 , 0 , 0 , 0 , 0) ,//アクアリウム

	/* 167 */ new ItemData(167,  "canned fish","Canned fish","魚の缶詰","item_167", 7, 13, 300, 30, 1, 0, 0, false, (float)-0.2, false, 3, 67, 0 , 0 , 0 , 0 , 0 , 0) ,//魚の缶詰
	/* 168 */ new ItemData(168,  "canned meat","Canned meat","肉の缶詰","item_168", 54, 13, 300, 30, 1, 0, 0, false, (float)-0.2, false, 3, 77, 0 , 0 , 0 , 0 , 0 , 0) ,//肉の缶詰

	/* 169 */ new ItemData(169,  "brandy","Brandy","ブランデー","item_169", 8, 3, 200, 20, 1, 0, 0, false, (float)-0.3, false, 5, 5, 0 , 0 , 0 , 0 , 0 , 0) ,//ブランデー
	/* 170 */ new ItemData(170,  "whiskey","Whiskey","ウイスキー","item_170", 5, 3, 200, 20, 1, 0, 0, false, (float)-0.3, false, 5, 6, 0 , 0 , 0 , 0 , 0 , 0) ,//ウイスキー

	/* 171 */ new ItemData(171,  "saint bow","Saint bow","聖なる弓","item_171", 163, 30, 1800, 15, 1, 0, 0, false, (float)0.0, false, 10, 104, 0 , 0 , 0 , 0 , 0 , 0) ,//聖なる弓

	/* 172 */ new ItemData(172,  "magic bow","Magic bow","魔法の弓","item_172", 110, 76, 1500, 15, 1, 0, 0, false, (float)0.0, false, 10, 205, 0 , 0 , 0 , 0 , 0 , 0)//魔法の弓
	};


	//Start前に1度だけ実行される処理
	private void Awake()
	{

	}

	// Use this for initialization
	void Start()
	{
		//ゴミリスト初期化・発見済みのもの設定
		trash_list.init(0, item_data.Length);
        // Sets the trash list up across every item id. It then passes each item's two material ids
        // to remove, including the -1 pairs that come from gathered items.
        for (int i = 0; i < item_data.Length; ++i)
        {
        	trash_list.remove(item_data[i].material0, item_data[i].material1);
        }

		// Every DataSaveManagerScript call that gets past its flag writes save as 1, so this key
		// means at least one full save exists. Without it the game starts fresh and only the
		// language is chosen.
		if (PlayerPrefs.HasKey("save"))
		{
			//セーブがあるなら

			if (PlayerPrefs.HasKey("coin"))
			{
				// Each value below is read only if its key exists. A missing key leaves the static
				// initial value, such as coin 0 or extension_counter 3.
				coin = PlayerPrefs.GetInt("coin");
			}

			if (PlayerPrefs.HasKey("fame"))
			{
				fame = PlayerPrefs.GetInt("fame");
			}

			if (PlayerPrefs.HasKey("setting_se"))
			{
				// Booleans are stored as 1 or 0. Any nonzero stored value reads back as true.
				setting_se = PlayerPrefs.GetInt("setting_se") == 0 ? false : true;
			}

			if (PlayerPrefs.HasKey("setting_music"))
			{
				setting_music = PlayerPrefs.GetInt("setting_music") == 0 ? false : true;
			}

			if (PlayerPrefs.HasKey("setting_music_song"))
			{
				setting_music_song = PlayerPrefs.GetInt("setting_music_song");
			}

			if (PlayerPrefs.HasKey("setting_lang"))
			{
				setting_lang = PlayerPrefs.GetInt("setting_lang");
			}

			//アイテム追加ごとに初期化するとこ指定しなくても、初期値0だから、特に初期化しなくても大丈夫かも、、？
			if (PlayerPrefs.HasKey("item_set_count"))
			{
				item_set_count = PlayerPrefs.GetInt("item_set_count");
			}

			//累計売却数
			if (PlayerPrefs.HasKey("item_total_sold_count"))
			{
				item_total_sold_count = PlayerPrefs.GetInt("item_total_sold_count");
			}

			//累計売却額
			if (PlayerPrefs.HasKey("item_total_sold_coin"))
			{
				item_total_sold_coin= PlayerPrefs.GetInt("item_total_sold_coin");
			}

			//納品数[ショップ]
			if(PlayerPrefs.HasKey("item_shop_sold_count"))
			{
				item_shop_sold_count = PlayerPrefs.GetInt("item_shop_sold_count");
			}

			//納品数[留守ギルド]
			if(PlayerPrefs.HasKey("item_absence_sold_count"))
			{
				item_absence_sold_count = PlayerPrefs.GetInt("item_absence_sold_count");
			}

			//消えた指名依頼数
			if (PlayerPrefs.HasKey("adventurer_request_count"))
			{
				adventurer_request_count = PlayerPrefs.GetInt("adventurer_request_count");
			}

			//冒険者の受け取り数
			if (PlayerPrefs.HasKey("adventurer_receipt_count"))
			{
				adventurer_receipt_count = PlayerPrefs.GetInt("adventurer_receipt_count");
			}

			//冒険者の雇用回数
			if (PlayerPrefs.HasKey("adventurer_hire_count"))
			{
				adventurer_hire_count = PlayerPrefs.GetInt("adventurer_hire_count");
			}

			//冒険者マスターの会話数
			if (PlayerPrefs.HasKey("adventurer_master_talk_count"))
			{
				adventurer_master_talk_count = PlayerPrefs.GetInt("adventurer_master_talk_count");
			}

			//チェック数[レシピ]
			if (PlayerPrefs.HasKey("studio_make_recipe_count"))
			{
				studio_make_recipe_count = PlayerPrefs.GetInt("studio_make_recipe_count");
			}

			//制作・素材の失敗
			if (PlayerPrefs.HasKey("studio_make_trash_count"))
			{
				studio_make_trash_count = PlayerPrefs.GetInt("studio_make_trash_count");
			}

			//制作の成功
			if (PlayerPrefs.HasKey("studio_make_success_count"))
			{
				studio_make_success_count = PlayerPrefs.GetInt("studio_make_success_count");
			}

			//床補修
			if (PlayerPrefs.HasKey("room_floorrepair_count"))
			{
				room_floorrepair_count = PlayerPrefs.GetInt("room_floorrepair_count");
			}

			//購入数[インテリア]
			if (PlayerPrefs.HasKey("room_item_buy"))
			{
				room_item_buy = PlayerPrefs.GetInt("room_item_buy");
			}

			// 修理素材の取得数
			if (PlayerPrefs.HasKey("extension_counter"))
			{
				extension_counter = PlayerPrefs.GetInt("extension_counter");
			}

			//増築回数
			if(PlayerPrefs.HasKey("extension_floor"))
			{
				extension_floor = PlayerPrefs.GetInt("extension_floor");
			}

			//カメラ位置
			if (PlayerPrefs.HasKey("camera_pos_x"))
			{
				// Only camera_pos_x is checked. y and z are read with it because
				// DataSaveManagerScript always writes the three keys together.
				camera_pos = new Vector3(
					PlayerPrefs.GetFloat("camera_pos_x"),
					PlayerPrefs.GetFloat("camera_pos_y"),
					PlayerPrefs.GetFloat("camera_pos_z")
				);
			}

			//アイテム

			for (int i = 0; i < maxitem; ++i)
			{
				// Each item has its own numbered keys, such as item_data_num_12 for crystal, and a
				// missing key keeps that item's table default. maxitem is 173 and the table has
				// 173 rows (0 to 172), so the loop covers every row.
				if (PlayerPrefs.HasKey("item_data_state_" + (i).ToString()))
				{
					item_data[i].state = PlayerPrefs.GetInt("item_data_state_" + (i).ToString());
				}

				if (PlayerPrefs.HasKey("item_data_num_" + (i).ToString()))
				{
					item_data[i].num = PlayerPrefs.GetInt("item_data_num_" + (i).ToString());
				}

				if (PlayerPrefs.HasKey("item_data_recipe_" + (i).ToString()))
				{
					item_data[i].recipe = PlayerPrefs.GetInt("item_data_recipe_" + (i).ToString()) == 0 ? false : true;
				}

				if (PlayerPrefs.HasKey("item_data_total_get_num_" + (i).ToString()))
				{
					item_data[i].total_get_num = PlayerPrefs.GetInt("item_data_total_get_num_" + (i).ToString());
				}

				if (PlayerPrefs.HasKey("item_data_total_sell_num_" + (i).ToString()))
				{
					item_data[i].total_sell_num = PlayerPrefs.GetInt("item_data_total_sell_num_" + (i).ToString());
				}

				if (PlayerPrefs.HasKey("item_data_sale_lock_flag_" + (i).ToString()))
				{
					item_data[i].sale_lock_flag= PlayerPrefs.GetInt("item_data_sale_lock_flag_" + (i).ToString()) == 0 ? false : true;
				}

				// Per-area counts use two indexes, for example item_data_area_item_get_num_7_3 for
				// fish in area 3.
				for (int j = 0; j < AdventurerScript.maxarea; ++j)
				{
					if (PlayerPrefs.HasKey("item_data_area_item_get_num_" + (i).ToString() + "_" + (j).ToString()))
					{
						item_data[i].area_item_get_num[j] = PlayerPrefs.GetInt("item_data_area_item_get_num_" + (i).ToString() + "_" + (j).ToString());
					}
				}

			}

            // Only the save path applies the stored SE state here. A fresh start keeps whatever
            // volume and sprite the scene already has.
            if (setting_se)
			{
				GetComponent<AudioSource>().volume = 1;
				setting_se_button.GetComponent<Image>().sprite = setting_se_button_on;
			}
			else
			{
				GetComponent<AudioSource>().volume = 0;
				setting_se_button.GetComponent<Image>().sprite = setting_se_button_off;
			}


			// Only the button sprite is set now. The LanguageScript call comes later, after the
			// home restart.
			if (setting_lang == 0)
			{
				setting_lang_button.GetComponent<Image>().sprite = setting_lang_button_ja;
			}
			else
			{
				setting_lang_button.GetComponent<Image>().sprite = setting_lang_button_en;
			}

			AdventurerScript adventurer_script = adventurer.GetComponent<AdventurerScript>();

			for (int i = 0; i < AdventurerScript.maxadventurer; ++i)
			{

				// DataSaveAdventurerScript pads unused slots with -1. Skipping -1 rebuilds
				// area_adventurer_sort with just the real entries, in their saved order.
				if (PlayerPrefs.HasKey("area_adventurer_sort_" + (i).ToString()))
				{
					if(PlayerPrefs.GetInt("area_adventurer_sort_" + (i).ToString()) != -1)
					{
						adventurer_script.area_adventurer_sort.Add(PlayerPrefs.GetInt("area_adventurer_sort_" + (i).ToString()));
					}
				}


				if (PlayerPrefs.HasKey("adventurer_data_state_" + (i).ToString()))
				{
					AdventurerScript.adventurer_data[i].state = PlayerPrefs.GetInt("adventurer_data_state_" + (i).ToString());
				}

				if (PlayerPrefs.HasKey("adventurer_data_nowarea_id_" + (i).ToString()))
				{
					AdventurerScript.adventurer_data[i].nowarea_id = PlayerPrefs.GetInt("adventurer_data_nowarea_id_" + (i).ToString());
				}

				// Each time was written with DateTime.ToString, so DateTime.Parse must run under
				// the same culture to read it back.
				if (PlayerPrefs.HasKey("adventurer_data_starttime_" + (i).ToString()))
				{
					AdventurerScript.adventurer_data[i].starttime = DateTime.Parse(PlayerPrefs.GetString("adventurer_data_starttime_" + (i).ToString()));
				}

				if (PlayerPrefs.HasKey("adventurer_data_gohometime_" + (i).ToString()))
				{
					AdventurerScript.adventurer_data[i].gohometime = DateTime.Parse(PlayerPrefs.GetString("adventurer_data_gohometime_" + (i).ToString()));
				}

				// The list is cleared first, so afterwards it holds exactly the saved ids that are
				// not -1, in slot order.
				AdventurerScript.adventurer_data[i].getitem.Clear();
				for (int j = 0; j < AdventurerScript.maxareaitem; ++j)
				{
					if (PlayerPrefs.HasKey("adventurer_data_getitem_" + (i).ToString()+ "_" + (j).ToString()))
					{
						int item_id = PlayerPrefs.GetInt("adventurer_data_getitem_" + (i).ToString()+ "_" + (j).ToString());
						if(item_id != -1)
						{
							AdventurerScript.adventurer_data[i].getitem.Add(item_id);
						}
					}
				}

				if (PlayerPrefs.HasKey("adventurer_data_last_area_" + (i).ToString()))
				{
					AdventurerScript.adventurer_data[i].last_area = PlayerPrefs.GetInt("adventurer_data_last_area_" + (i).ToString());
				}

			}
			// Called only after every adventurer field and the area order are in place, so the
			// restart sees the full saved state.
			adventurer_script.ReturnRestart();

			RoomScript room_script = room.GetComponent<RoomScript>();

			// Restores the bought or not-bought state of each of the 20 interiors by position.
			// RoomScript.ReturnRestart then runs on the loaded values.
			for (int i = 0; i < maxroomitem; ++i)
			{
				if (PlayerPrefs.HasKey("room_item_data_state_" + (i).ToString()))
				{
					room_item_data[i].state = PlayerPrefs.GetInt("room_item_data_state_" + (i).ToString());
				}
			}

			room_script.ReturnRestart();

			// OrderScript sits on this same GameObject, unlike the home, room and adventurer
			// scripts, which are fetched from their panels.
			OrderScript order_script = GetComponent<OrderScript>();

			if (PlayerPrefs.HasKey("attention_flag"))
			{
				order_script.attention_flag = PlayerPrefs.GetInt("attention_flag") == 0 ? false : true;
			}

			if (PlayerPrefs.HasKey("specialorder_message_id"))
			{
				order_script.specialorder_message_id = PlayerPrefs.GetInt("specialorder_message_id");
			}

			// Each order has five keys. A key that is missing keeps the order's current value.
			for (int i = 0; i < OrderScript.maxorder; ++i)
			{
				if (PlayerPrefs.HasKey("order_data_delivery_date_now_" + (i).ToString()))
				{
					OrderScript.order_data[i].delivery_date_now = DateTime.Parse(PlayerPrefs.GetString("order_data_delivery_date_now_" + (i).ToString()));
				}

				if (PlayerPrefs.HasKey("order_data_view_flag_" + (i).ToString()))
				{
					OrderScript.order_data[i].view_flag = PlayerPrefs.GetInt("order_data_view_flag_" + (i).ToString()) == 0 ? false : true;
				}

				if (PlayerPrefs.HasKey("order_data_comp_flag_" + (i).ToString()))
				{
					OrderScript.order_data[i].comp_flag = PlayerPrefs.GetInt("order_data_comp_flag_" + (i).ToString()) == 0 ? false : true;
				}

				if (PlayerPrefs.HasKey("order_data_end_flag_" + (i).ToString()))
				{
					OrderScript.order_data[i].end_flag = PlayerPrefs.GetInt("order_data_end_flag_" + (i).ToString()) == 0 ? false : true;
				}

				if (PlayerPrefs.HasKey("order_data_new_flag_" + (i).ToString()))
				{
					OrderScript.order_data[i].new_flag = PlayerPrefs.GetInt("order_data_new_flag_" + (i).ToString()) == 0 ? false : true;
				}
			}

			for (int i = 0; i < OrderScript.maxspecialorder; ++i)
			{
				if (PlayerPrefs.HasKey("specialorder_data_view_flag_" + (i).ToString()))
				{
					OrderScript.specialorder_data[i].view_flag = PlayerPrefs.GetInt("specialorder_data_view_flag_" + (i).ToString()) == 0 ? false : true;
				}

				if (PlayerPrefs.HasKey("specialorder_data_end_flag_" + (i).ToString()))
				{
					OrderScript.specialorder_data[i].end_flag = PlayerPrefs.GetInt("specialorder_data_end_flag_" + (i).ToString()) == 0 ? false : true;
				}
			}

			// Both list refreshes run after every order and special-order flag has been loaded.
			order_script.OrderlistUpdate();
			order_script.SpecialOrderlistUpdate();

			HomeScript home_script = home.GetComponent<HomeScript>();

			if (PlayerPrefs.HasKey("first_touch_flag"))
			{
				home_script.first_touch_flag = PlayerPrefs.GetInt("first_touch_flag") == 0 ? false : true;
			}

			if (PlayerPrefs.HasKey("counter_item_empty_flag"))
			{
				home_script.counter_item_empty_flag = PlayerPrefs.GetInt("counter_item_empty_flag") == 0 ? false : true;
			}

			if (PlayerPrefs.HasKey("extension_type"))
			{
				home_script.extension_type = PlayerPrefs.GetInt("extension_type");
			}

			if (PlayerPrefs.HasKey("ordertime"))
			{
				home_script.ordertime = DateTime.Parse(PlayerPrefs.GetString("ordertime"));
			}

			if (PlayerPrefs.HasKey("button_extension_firstactive"))
			{
				HomeScript.button_extension_firstactive = PlayerPrefs.GetInt("button_extension_firstactive") == 0 ? false : true;
			}

			if (PlayerPrefs.HasKey("button_extension_active"))
			{
				home_script.button_extension_active = PlayerPrefs.GetInt("button_extension_active") == 0 ? false : true;
			}

			if (PlayerPrefs.HasKey("extension_lv"))
			{
				HomeScript.extension_lv = PlayerPrefs.GetInt("extension_lv");
			}

			// Each counter slot keeps its state and item_id. Slot count comes from
			// HomeScript.maxcounter, the same bound DataSaveHomeScript uses.
			for (int i = 0; i < HomeScript.maxcounter; ++i)
			{
				if (PlayerPrefs.HasKey("counter_data_state_" + (i).ToString()))
				{
					HomeScript.counter_data[i].state = PlayerPrefs.GetInt("counter_data_state_" + (i).ToString());
				}

				if (PlayerPrefs.HasKey("counter_data_item_id_" + (i).ToString()))
				{
					HomeScript.counter_data[i].item_id = PlayerPrefs.GetInt("counter_data_item_id_" + (i).ToString());
				}
			}

			// Exactly three extension slots are read, which matches the fixed loop in
			// DataSaveHomeScript.
			for (int i = 0; i<3; ++i)
			{
				if (PlayerPrefs.HasKey("extension_data_state_" + (i).ToString()))
				{
					HomeScript.extension_data[i].state = PlayerPrefs.GetInt("extension_data_state_" + (i).ToString());
				}
			}


			// Music volume follows setting_music before a clip is chosen below, so any clip
			// started while music is off plays silently.
			if (setting_music)
			{
				au_bgm.volume = 1;
			}
			else
			{
				au_bgm.volume = 0;
			}

			// Interior 5 bought (state 1) means the four-button music panel. Otherwise the single
			// on/off button is shown.
			if(room_item_data[5].state==1)
			{
				//地球儀あり
				setting_music_button_basic.SetActive(false);
				setting_music_button_advanced_p.SetActive(true);
				// Highlights the button whose index equals setting_music_song and dims the other
				// three. Song 0 highlights the off button.
				for(int i=0; i<4; ++i)
				{
					if(setting_music_song == i)
					{
						setting_music_button_advanced[i].GetComponent<Image>().sprite=music_button_advanced_on[i];
					}else{
						setting_music_button_advanced[i].GetComponent<Image>().sprite=music_button_advanced_off[i];
					}
				}

				// Song 0 starts nothing. Song 2, for example, plays bgm[1].
				if(0<setting_music_song && setting_music_song<=3)
				{
					au_bgm.clip= bgm[setting_music_song-1];
					au_bgm.Play();
				}

			}else{
				//地球儀なし
				setting_music_button_basic.SetActive(true);
				setting_music_button_advanced_p.SetActive(false);

				if (setting_music)
				{
					setting_music_button_basic.GetComponent<Image>().sprite = setting_music_button_on;
				}
				else
				{
					setting_music_button_basic.GetComponent<Image>().sprite = setting_music_button_off;
				}

				// Without the globe the clip follows the extension level, so extension_lv 1 plays
				// bgm[1]. setting_music_song is not read on this path.
				au_bgm.clip = bgm[HomeScript.extension_lv];
				if (setting_music)
				{
					au_bgm.Play();
				}
			}



			//adgerチャック
			if (PlayerPrefs.HasKey("adger_ad_rewarded"))
			{
				// Only the rewarded flags and call times come from the save. The close flags start
				// each run as false.
				adger_ad_rewarded = PlayerPrefs.GetInt("adger_ad_rewarded") == 0 ? false : true;
			}

			if (PlayerPrefs.HasKey("adgertime"))
			{
				adgertime = DateTime.Parse(PlayerPrefs.GetString("adgertime"));
			}


			if (PlayerPrefs.HasKey("soothsayer_ad_rewarded"))
			{
				soothsayer_ad_rewarded = PlayerPrefs.GetInt("soothsayer_ad_rewarded") == 0 ? false : true;
			}

			if (PlayerPrefs.HasKey("soothsayertime"))
			{
				soothsayertime = DateTime.Parse(PlayerPrefs.GetString("soothsayertime"));
			}

			// Unlocks are worked out here from the saved order flags and fame, before the first
			// Update. Update then finds the tabs already interactable, so a loaded game does not
			// replay the unlock effect or show the follow-up orders again.
			if (((OrderScript.order_data[0].comp_flag) && (OrderScript.order_data[1].comp_flag || OrderScript.order_data[2].comp_flag)) || (fame > 0))
			{
				button_adventurer.GetComponent<Button>().interactable = true;
			}

			if ((OrderScript.order_data[3].comp_flag && OrderScript.order_data[4].comp_flag) || (fame > 5))
			{
				button_studio.GetComponent<Button>().interactable = true;
			}

			if ((OrderScript.order_data[5].comp_flag || OrderScript.order_data[6].comp_flag || OrderScript.order_data[7].comp_flag) || (fame > 10))
			{
				button_room.GetComponent<Button>().interactable = true;
				// button_extension_firstactive becomes true only while button_extension_active is
				// still false, and then button_extension_active is set. A later load that reads it
				// back as true clears the first-active flag again.
				bool first_active = !home_script.button_extension_active;
				HomeScript.button_extension_firstactive = first_active;
				if (first_active)
				{
					home_script.button_extension_active = true;
				}
			}

			//今日の売上
			if (PlayerPrefs.HasKey("today_date"))
			{
				// Read back here and checked against today's date further down, after both
				// start-up paths.
				today_date = DateTime.Parse(PlayerPrefs.GetString("today_date"));
			}
			if (PlayerPrefs.HasKey("today_coin"))
			{
				today_coin = PlayerPrefs.GetInt("today_coin");
			}
			if (PlayerPrefs.HasKey("today_num"))
			{
				today_num = PlayerPrefs.GetInt("today_num");
			}

            // Runs after the orders, interiors, adventurers and today's totals are all loaded, so
            // the home restart sees the complete saved state.
            home_script.ReturnRestart();

            //言語設定
            if (setting_lang == 0)
            {
                // Switches the displayed text to match the saved language, once the home panel has
                // been restored.
                GetComponent<LanguageScript>().LanguageJa();
            }
            else
            {
                GetComponent<LanguageScript>().LanguageEn();
            }

            if (PlayerPrefs.HasKey("LastTime"))
            {
				home_script = home.GetComponent<HomeScript>();
                // Passes the time saved as LastTime together with the current time. This class
                // never writes LastTime.
                home_script.ReturnSleep(DateTime.Parse(PlayerPrefs.GetString("LastTime")), DateTime.Now);
            }

			// Picks the first screen, choosing among the adventurer screen after an ad, the resume
			// screen, or home.
			resume_active();


		}
		else
		{

			//セーブがない場合

			//端末の言語判定
			//日本語なら、日本語をデフォにするよ
			//それ以外は、英語をデフォにするよ
			if (Application.systemLanguage == SystemLanguage.Japanese)
			{
				// 0 is Japanese and 1 is English. Any system language other than Japanese gets
				// English.
				setting_lang = 0;
				setting_lang_button.GetComponent<Image>().sprite = setting_lang_button_ja;
				GetComponent<LanguageScript>().LanguageJa();
			}
			else
			{
				setting_lang = 1;
				setting_lang_button.GetComponent<Image>().sprite = setting_lang_button_en;
				GetComponent<LanguageScript>().LanguageEn();
			}

			// A fresh game opens straight on home and never shows the resume screen.
			home_active();
		}


		// With no save, today_date is DateTime.MinValue, so it never matches and the totals start
		// at 0. A save from yesterday with today_coin 1200 also drops to 0 here.
		if (today_date.Date != DateTime.Now.Date)
		{
			today_date = DateTime.Now.Date;
			today_coin = 0;
			today_num = 0;
		}

		// From here on the DataSave methods write. Everything they read has been loaded or set up
		// above.
		save_check_flag = true;


		item_sort_list.Clear();
		// Example: herb (group 1, sort 1), honeycomb (1, 2) and apple (1, 3) come first, and iron
		// ingot (2, 1) follows the last group 1 item. Trash (14, 99) sorts last in group 14, after
		// rope (14, 10). OrderBy and ThenBy keep table order when two entries tie.
		for(int i =0; i < item_data.Length; ++i)
		{
			item_sort_list.Add(new ItemSortData(i, item_data[i].group_id, item_data[i].sort_num));
		}
		//グループ→sortの順に並び変え
        ItemSortData[] item_array = item_sort_list.OrderBy(x => x.group_id).ThenBy(x => x.sort_num).ToArray();
		item_sort_list = item_array.ToList<ItemSortData>();

		// Unity honours targetFrameRate only when vSyncCount is 0, so both lines are needed to cap
		// the game at 30 frames per second.
		Application.targetFrameRate = 30;
		QualitySettings.vSyncCount = 0;

		float button_height;
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// iPads reserve 90 units and other iPhone players 50, scaled by Screen.height divided
			// by Binder.getHeightDp().
			button_height = ( SystemInfo.deviceModel.Contains("iPad") ? 90.0f : 50.0f ) * (Screen.height / Binder.getHeightDp());
		}
		else
		{
			// height_dp converts pixel height to 160-dpi units. For example, dpi 480 with height
			// 1920 gives about 640, which selects 50, and dpiscale 3 then yields a button height
			// of about 150 pixels.
			int height_dp = (int)((160 / Screen.dpi) * Screen.height);
			float basescale = (height_dp > 720) ? 90.0f : (height_dp > 400) ? 50.0f : 32.0f;
			float dpiscale = Screen.dpi / 160.0f;
			button_height = basescale * dpiscale;
		}

		float lossy_scale_y = lossyScale_canvas.GetComponent<RectTransform>().lossyScale.y;
		// Dividing by lossy_scale_y turns pixels into canvas units, and the formula below takes y
		// = 0 as the canvas centre. Example: height 1920 at scale 1.5 gives canvas_height 1280,
		// and 150 pixels gives 100.
		float canvas_height = Screen.height / lossy_scale_y;
		float position_from_bottom = button_height / lossy_scale_y;
		float main_button_height = 128;
		// The main bar's centre sits half a canvas down, plus the bottom area, plus half its
		// 128-unit height and a 4-unit gap. With the numbers above that is -640 + 100 + 64 + 4 =
		// -472.
		float main_button_position = -canvas_height/2 + position_from_bottom + main_button_height/2 + 4;
		main_button.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, main_button_position);
		// The three side buttons sit one bar height (128) above the main bar. At the -472 example
		// they land at y -344.
		home_button_put_all.GetComponent<RectTransform>().anchoredPosition = new Vector2(256, main_button_position + 128);
		home_button_counter.GetComponent<RectTransform>().anchoredPosition = new Vector2(-256, main_button_position + 128);
		home_button_extension.GetComponent<RectTransform>().anchoredPosition = new Vector2(-256, main_button_position + 128);
	}


	//Update is called once per frame
	void Update()
	{
		// Recomputed every frame so the clock text stays current.
		nowday = DateTime.Now.ToString("MM/dd");
		nowtime = DateTime.Now.ToString("HH:mm:ss");

		text_coin.GetComponent<Text>().text = coin.ToString();
		text_fame.GetComponent<Text>().text = fame.ToString();
		text_day.GetComponent<Text>().text = nowday;
		text_time.GetComponent<Text>().text = nowtime;

		OrderScript order_script = GetComponent<OrderScript>();

		// Each unlock block acts only while its tab is not yet interactable, so its body runs
		// once: it unlocks the tab, shows follow-up orders and plays the effect. Unlocking
		// adventurer shows orders 3, 4, 9, 10 and 11.
		if (((OrderScript.order_data[0].comp_flag) && (OrderScript.order_data[1].comp_flag || OrderScript.order_data[2].comp_flag)) || (fame > 0))
		{
			if (!button_adventurer.GetComponent<Button>().interactable)
			{
				button_adventurer.GetComponent<Button>().interactable = true;
				order_script.OrderViewFlag(3, true);
				order_script.OrderViewFlag(4, true);
				order_script.OrderViewFlag(9, true);
				order_script.OrderViewFlag(10, true);
				order_script.OrderViewFlag(11, true);
				button_update_effect(button_adventurer.transform.position);
			}
		}

		// Unlocking studio shows orders 5, 6 and 7.
		if ((OrderScript.order_data[3].comp_flag && OrderScript.order_data[4].comp_flag) || fame > 5)
		{
			if (!button_studio.GetComponent<Button>().interactable)
			{
				button_studio.GetComponent<Button>().interactable = true;
				order_script.OrderViewFlag(5, true);
				order_script.OrderViewFlag(6, true);
				order_script.OrderViewFlag(7, true); 
				button_update_effect(button_studio.transform.position);
			}
		}

		// Unlocking room shows orders 8, 12, 13 and 14 and marks the extension button as newly
		// active.
		if ((OrderScript.order_data[5].comp_flag || OrderScript.order_data[6].comp_flag || OrderScript.order_data[7].comp_flag)|| fame > 10)
		{
			if (!button_room.GetComponent<Button>().interactable)
			{
				button_room.GetComponent<Button>().interactable = true;
				order_script.OrderViewFlag(8, true);
				order_script.OrderViewFlag(12, true);
				HomeScript.button_extension_firstactive = true;
				order_script.OrderViewFlag(13, true);
				order_script.OrderViewFlag(14, true);
				button_update_effect(button_room.transform.position);
			}
		}


		//バックキー処理
		//undroid編集のみ、編集状態では終了させると状態がおかしくなる
		if(Application.platform == RuntimePlatform.Android)
		{
			// GetKeyUp fires once per release of the Android back key, so one press moves back
			// only one step.
			if(Input.GetKeyUp(KeyCode.Escape))
			{
				// The setting screen and the home ledger go back to home, and the studio and
				// adventurer ledgers go back to their own screens.
				if(setting.activeInHierarchy || home_ledger.activeInHierarchy)
				{
					ButtonHomePush();
				}else if(studio_ledger.activeInHierarchy){
					ButtonStudioPush();
				}else if(adventurer_ledger.activeInHierarchy){
					ButtonAdventurerPush();
				}else{
					// Every other screen, home included, quits the application on back.
					Application.Quit();
				}
			}
		}

	}

	/// <summary>
	/// Shows home with the tab bar. Only the home tab is disabled, so pressing it again does
	/// nothing.
	/// </summary>
	public void home_active()
	{
		home.SetActive(true);
		adventurer.SetActive(false);
		studio.SetActive(false);
		order.SetActive(false);
		room.SetActive(false);
		setting.SetActive(false);
		main_button.SetActive(true);

		resume.SetActive(false);

		home_ledger.SetActive(false);
		studio_ledger.SetActive(false);
		adventurer_ledger.SetActive(false);
		awards.SetActive(false);


		button_select.GetComponent<RectTransform>().anchoredPosition = new Vector2(-256, 0);

		button_home.GetComponent<Button>().enabled = false;
		button_studio.GetComponent<Button>().enabled = true;
		button_adventurer.GetComponent<Button>().enabled = true;
		button_order.GetComponent<Button>().enabled = true;
		button_room.GetComponent<Button>().enabled = true;

	}
	/// <summary>
	/// Ledger screens hide the tab bar and leave button_select and the tabs' enabled states as they
	/// were.
	/// </summary>
	public void home_ledger_active()
	{
		home.SetActive(false);
		adventurer.SetActive(false);
		studio.SetActive(false);
		order.SetActive(false);
		room.SetActive(false);
		setting.SetActive(false);

		resume.SetActive(false);

		main_button.SetActive(false);
		home_ledger.SetActive(true);
		studio_ledger.SetActive(false);
		adventurer_ledger.SetActive(false);
		awards.SetActive(false);

	}
	/// <summary>
	/// Same pattern as home_active, with the highlight at x 0 and the adventurer tab disabled.
	/// </summary>
	public void adventurer_active()
	{
		home.SetActive(false);
		adventurer.SetActive(true);
		studio.SetActive(false);
		order.SetActive(false);
		room.SetActive(false);
		setting.SetActive(false);

		resume.SetActive(false);

		main_button.SetActive(true);
		home_ledger.SetActive(false);
		studio_ledger.SetActive(false);
		adventurer_ledger.SetActive(false);
		awards.SetActive(false);

		button_select.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);

		button_home.GetComponent<Button>().enabled = true;
		button_studio.GetComponent<Button>().enabled = true;
		button_adventurer.GetComponent<Button>().enabled = false;
		button_order.GetComponent<Button>().enabled = true;
		button_room.GetComponent<Button>().enabled = true;

	}
	public void adventurer_ledger_active()
	{
		home.SetActive(false);
		adventurer.SetActive(false);
		studio.SetActive(false);
		order.SetActive(false);
		room.SetActive(false);
		setting.SetActive(false);

		resume.SetActive(false);

		main_button.SetActive(false);
		home_ledger.SetActive(false);
		studio_ledger.SetActive(false);
		adventurer_ledger.SetActive(true);
		awards.SetActive(false);

	}
	/// <summary>
	/// Same pattern, with the highlight at x -128 and the studio tab disabled.
	/// </summary>
	public void studio_active()
	{
		home.SetActive(false);
		adventurer.SetActive(false);
		studio.SetActive(true);
		order.SetActive(false);
		room.SetActive(false);
		setting.SetActive(false);

		resume.SetActive(false);

		main_button.SetActive(true);
		home_ledger.SetActive(false);
		studio_ledger.SetActive(false);
		adventurer_ledger.SetActive(false);
		awards.SetActive(false);

		button_select.GetComponent<RectTransform>().anchoredPosition = new Vector2(-128, 0);

		button_home.GetComponent<Button>().enabled = true;
		button_studio.GetComponent<Button>().enabled = false;
		button_adventurer.GetComponent<Button>().enabled = true;
		button_order.GetComponent<Button>().enabled = true;
		button_room.GetComponent<Button>().enabled = true;

	}
	/// <summary>
	/// Besides switching panels, this redraws the music controls with the same rules Start uses. It
	/// never changes the clip or the volume.
	/// </summary>
	public void setting_active()
	{
		home.SetActive(false);
		adventurer.SetActive(false);
		studio.SetActive(false);
		order.SetActive(false);
		room.SetActive(false);
		setting.SetActive(true);

		resume.SetActive(false);

		main_button.SetActive(false);
		home_ledger.SetActive(false);
		studio_ledger.SetActive(false);
		adventurer_ledger.SetActive(false);
		awards.SetActive(false);

		// The globe check is repeated here, so buying it during play swaps the controls the next
		// time settings opens.
		if(room_item_data[5].state==1)
		{
			//地球儀あり
			setting_music_button_basic.SetActive(false);
			setting_music_button_advanced_p.SetActive(true);
			for(int i=0; i<4; ++i)
			{
				if(setting_music_song== i)
				{
					setting_music_button_advanced[i].GetComponent<Image>().sprite=music_button_advanced_on[i];
				}else{
					setting_music_button_advanced[i].GetComponent<Image>().sprite=music_button_advanced_off[i];
				}
			}
		}else{
			//地球儀なし
			setting_music_button_basic.SetActive(true);
			setting_music_button_advanced_p.SetActive(false);

			if (ManagerScript.setting_music)
			{
				setting_music_button_basic.GetComponent<Image>().sprite = setting_music_button_on;
			}
			else
			{
				setting_music_button_basic.GetComponent<Image>().sprite = setting_music_button_off;
			}
		}

	}
	public void studio_ledger_active()
	{
		home.SetActive(false);
		adventurer.SetActive(false);
		studio.SetActive(false);
		order.SetActive(false);
		room.SetActive(false);
		setting.SetActive(false);

		resume.SetActive(false);

		main_button.SetActive(false);
		home_ledger.SetActive(false);
		studio_ledger.SetActive(true);
		adventurer_ledger.SetActive(false);
		awards.SetActive(false);

	}
	//再開確認画面
	public void resume_active()
	{
		// show_resume true shows the resume screen. It is cleared only when ResumeTime lies strictly
		// between 0 and 3 minutes ago. Example: 2 minutes ago goes straight home; 5 minutes ago,
		// or a time in the future, shows resume.
		bool show_resume = true;

		// This class never writes ResumeTime. Without the key, show_resume stays true.
		if (PlayerPrefs.HasKey("ResumeTime"))
		{
			//resumeしたのが３分前以内
			TimeSpan diff;
			// The stored text goes through DateTime.Parse in the current culture, like the other
			// saved times.
			diff = DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("ResumeTime"));
			TimeSpan upper_limit = new TimeSpan(0, 3, 0);
			TimeSpan lower_limit = new TimeSpan(0, 0, 0);
			if (((diff) < upper_limit) && (lower_limit < diff))
			{
				show_resume = false;
			}
		}

		// Ad results take priority over the resume check. If any of the four ad flags is set, the
		// adventurer screen opens and the rectangle ad is hidden, whatever show_resume says.
		if (adger_ad_rewarded || adger_ad_close || soothsayer_ad_rewarded || soothsayer_ad_close)
		{
			adventurer_active();
			GetComponent<AdControl>().RectangleHide();
		}
		else if (show_resume)//else if を使った　第一条件をチェック、さらにチェック
		{
			// Only this branch turns resume on. It hides every other panel, including the tab bar,
			// and makes no ad call.
			home.SetActive(false);
			adventurer.SetActive(false);
			studio.SetActive(false);
			order.SetActive(false);
			room.SetActive(false);
			setting.SetActive(false);

			resume.SetActive(true);

			main_button.SetActive(false);
			home_ledger.SetActive(false);
			studio_ledger.SetActive(false);
			adventurer_ledger.SetActive(false);
			awards.SetActive(false);
		}
		else
		{
			home_active();
			GetComponent<AdControl>().RectangleHide();

		}
	}

	/// <summary>
	/// Turns off every listed panel and turns none on. resume is left in whatever state it already
	/// has.
	/// </summary>
	public void extension_active()
	{
		home.SetActive(false);
		adventurer.SetActive(false);
		studio.SetActive(false);
		order.SetActive(false);
		room.SetActive(false);
		setting.SetActive(false);

		main_button.SetActive(false);
		home_ledger.SetActive(false);
		studio_ledger.SetActive(false);
		adventurer_ledger.SetActive(false);
		awards.SetActive(false);
	}

	/// <summary>
	/// Switches panels like the other tabs, then hands over to OrderScript.order_active for the
	/// order screen's own setup.
	/// </summary>
	public void order_active()
	{
		home.SetActive(false);
		adventurer.SetActive(false);
		studio.SetActive(false);
		order.SetActive(true);
		room.SetActive(false);
		setting.SetActive(false);

		main_button.SetActive(true);
		home_ledger.SetActive(false);
		studio_ledger.SetActive(false);
		adventurer_ledger.SetActive(false);
		awards.SetActive(false);

		//main_button
		button_select.GetComponent<RectTransform>().anchoredPosition = new Vector2(128, 0);

		button_home.GetComponent<Button>().enabled = true;
		button_studio.GetComponent<Button>().enabled = true;
		button_adventurer.GetComponent<Button>().enabled = true;
		button_order.GetComponent<Button>().enabled = false;
		button_room.GetComponent<Button>().enabled = true;


		//order
		OrderScript order_script = GetComponent<OrderScript>();
		order_script.order_active();

	}
	/// <summary>
	/// Same pattern, with the highlight at x 256 and the room tab disabled.
	/// </summary>
	public void room_active()
	{
		home.SetActive(false);
		adventurer.SetActive(false);
		studio.SetActive(false);
		order.SetActive(false);
		room.SetActive(true);
		setting.SetActive(false);

		main_button.SetActive(true);
		home_ledger.SetActive(false);
		studio_ledger.SetActive(false);
		adventurer_ledger.SetActive(false);
		awards.SetActive(false);

		button_select.GetComponent<RectTransform>().anchoredPosition = new Vector2(256, 0);

		button_home.GetComponent<Button>().enabled = true;
		button_studio.GetComponent<Button>().enabled = true;
		button_adventurer.GetComponent<Button>().enabled = true;
		button_order.GetComponent<Button>().enabled = true;
		button_room.GetComponent<Button>().enabled = false;

	}

	public void home_awards_active()
	{
		home.SetActive(false);
		adventurer.SetActive(false);
		studio.SetActive(false);
		order.SetActive(false);
		room.SetActive(false);
		setting.SetActive(false);

		resume.SetActive(false);

		main_button.SetActive(false);
		home_ledger.SetActive(false);
		studio_ledger.SetActive(false);
		adventurer_ledger.SetActive(false);
		awards.SetActive(true);

	}

	/// <summary>
	/// Lets other code show or hide the tab bar without changing which panel is active.
	/// </summary>
	public void main_button_active(bool flag)
	{
		main_button.SetActive(flag);
	}

	//アプリケーション終了直前に呼ばれる
	private void OnApplicationQuit()
	{
		// Saves through DataSaveManagerScript, which covers this class's fields, the trash list
		// and order data. Unity writes PlayerPrefs to disk on a normal quit.
		if (save_check_flag)
		{
			DataSaveManagerScript();
		}
	}

	//アプリケーションの状態が変わったときに上位クラスから呼ばれます
	private void OnApplicationPause(bool pauseStatus)
	{
		//アプリケーションが中断されたら
		if (pauseStatus && pause_flag == false)
		{
			// Only the first pause of a run of pause calls saves. PlayerPrefs.Save forces the data
			// to disk now instead of waiting for a quit.
			pause_flag = true;
			if (save_check_flag)
			{
				DataSaveManagerScript();
				PlayerPrefs.Save();
			}
		}
		//中断されたアプリケーションの復帰
		else if (!pauseStatus && pause_flag)
		{
			// Coming back from a pause runs the same screen choice as start-up, so the resume or
			// adventurer screen can appear again.
			pause_flag = false;
			resume_active();
		}

	}

	/// <summary>
	/// Two colour tweens make a 0.5-second flash: brown to yellow over 0.25 s, then back to brown
	/// after a 0.25 s delay. Each frame iTween calls CoinTextUpdateColor by name, so renaming that
	/// method breaks the flash.
	/// </summary>
	public void coin_add_performance()
	{
		//入金スコア
		iTween.ValueTo(gameObject, iTween.Hash("from", new Color(0.333f, 0.223f, 0.17f, 1), "to", Color.yellow, "time", 0.25f, "onupdatetarget", gameObject, "onupdate", "CoinTextUpdateColor"));
		iTween.ValueTo(gameObject, iTween.Hash("from", Color.yellow, "to", new Color(0.333f, 0.223f, 0.17f, 1), "time", 0.25f, "delay", 0.25f, "onupdatetarget", gameObject, "onupdate", "CoinTextUpdateColor"));
		//"from" : 開始色, "to" : 終了色

		//入金音
		au.PlayOneShot(coin_sound);

	}
	/// <summary>
	/// Target of the onupdate name in coin_add_performance. It receives each tweened colour.
	/// </summary>
	void CoinTextUpdateColor(Color color)
	{
		text_coin.GetComponent<Text>().color = color;
	}

	/// <summary>
	/// Same two-step flash as the coin, but toward a pink colour and through FameTextUpdateColor.
	/// It plays the same coin sound.
	/// </summary>
	public void fame_add_performance()
	{
		//名声スコア
		iTween.ValueTo(gameObject, iTween.Hash("from", new Color(0.333f, 0.223f, 0.17f, 1), "to", new Color(0.831f, 0.403f, 0.498f, 1), "time", 0.25f, "onupdatetarget", gameObject, "onupdate", "FameTextUpdateColor"));
		iTween.ValueTo(gameObject, iTween.Hash("from", new Color(0.831f, 0.403f, 0.498f, 1), "to", new Color(0.333f, 0.223f, 0.17f, 1), "time", 0.25f, "delay", 0.25f, "onupdatetarget", gameObject, "onupdate", "FameTextUpdateColor"));
		//"from" : 開始色, "to" : 終了色

		//入金音
		au.PlayOneShot(coin_sound);

	}
	void FameTextUpdateColor(Color color)
	{
		text_fame.GetComponent<Text>().color = color;
	}

	/// <summary>
	/// Moves the effect to pos, then spins, rises and flattens its five glitter children over about
	/// half a second.
	/// </summary>
	public void button_update_effect(Vector3 pos)
	{
		update_effect.transform.position= pos;

		GameObject[] glitter = new GameObject[5];

		for(int i = 0; i < 5; ++i)
		{
			// Children are found by the names glitter0 to glitter4. If one is missing, Find
			// returns null and .gameObject throws.
			glitter[i] = update_effect.transform.Find("glitter"+i).gameObject;
			// Random.Range with ints excludes its max. The spin therefore adds -200 to -101
			// degrees on z over 0.5 to 3.4 seconds.
			iTween.RotateAdd(glitter[i], iTween.Hash("z", -200 + UnityEngine.Random.Range(0,100), "time", 0.5f + UnityEngine.Random.Range(0,30)*0.1f));
			glitter[i].transform.localScale = new Vector3(1,1,1);
			// Scale is reset to 1 first so a repeated effect starts full size. After a 0.40 to
			// 0.49 s delay, y drops to 0 in 0.01 s and the sparkle vanishes.
			iTween.ScaleTo(glitter[i], iTween.Hash("y", 0, "delay", 0.4f + UnityEngine.Random.Range(0,10) * 0.01f, "time", 0.01f, "isLocal" , true));
		}

		// Each sparkle starts at a fixed local point and rises to its own local y in 0.5 s, for
		// example glitter0 from -16 to 48.
		glitter[0].transform.localPosition = new Vector3(-44.2f, -16f, 0);
		iTween.MoveTo(glitter[0], iTween.Hash("y", 48, "time", 0.5f, "isLocal" , true));

		glitter[1].transform.localPosition = new Vector3(-6.3f, -43.1f, 0);
		iTween.MoveTo(glitter[1], iTween.Hash("y", 66, "time", 0.5f, "isLocal" , true));

		glitter[2].transform.localPosition = new Vector3(42.6f, 6.4f, 0);
		iTween.MoveTo(glitter[2], iTween.Hash("y", 70, "time", 0.5f, "isLocal" , true));

		glitter[3].transform.localPosition = new Vector3(32.2f, -33.2f, 0);
		iTween.MoveTo(glitter[3], iTween.Hash("y", 32, "time", 0.5f, "isLocal" , true));

		glitter[4].transform.localPosition = new Vector3(-23f, -3.1f, 0);
		iTween.MoveTo(glitter[4], iTween.Hash("y", 62, "time", 0.5f, "isLocal" , true));


		au.PlayOneShot(button_update_effect_sound);

	}


	/// <summary>
	/// Writes this class's fields, every item's fields, the ad and sales values, the trash list and
	/// order data. Keys must match the ones Start reads. It does not call the adventurer, room or
	/// home save methods.
	/// </summary>
	public void DataSaveManagerScript()
	{
		if(!save_check_flag)
		{
			return;
		}

		// Marks that a full save exists, which is what Start checks to choose the load path.
		PlayerPrefs.SetInt("save", 1);
		PlayerPrefs.SetInt("coin", coin);
		PlayerPrefs.SetInt("fame", fame);

		// Booleans are written as 1 or 0, matching the nonzero-is-true reads in Start.
		PlayerPrefs.SetInt("setting_se", setting_se == true ? 1 : 0);
		PlayerPrefs.SetInt("setting_music", setting_music == true ? 1 : 0);
		PlayerPrefs.SetInt("setting_music_song", setting_music_song);
		PlayerPrefs.SetInt("setting_lang", setting_lang);

		PlayerPrefs.SetInt("item_set_count", item_set_count);
		PlayerPrefs.SetInt("item_total_sold_count", item_total_sold_count);
		PlayerPrefs.SetInt("item_total_sold_coin", item_total_sold_coin);
		PlayerPrefs.SetInt("item_shop_sold_count", item_shop_sold_count);
		PlayerPrefs.SetInt("item_absence_sold_count", item_absence_sold_count);
		PlayerPrefs.SetInt("adventurer_request_count", adventurer_request_count);
		PlayerPrefs.SetInt("adventurer_receipt_count", adventurer_receipt_count);
		PlayerPrefs.SetInt("adventurer_hire_count", adventurer_hire_count);
		PlayerPrefs.SetInt("adventurer_master_talk_count", adventurer_master_talk_count);
		PlayerPrefs.SetInt("studio_make_recipe_count", studio_make_recipe_count);
		PlayerPrefs.SetInt("studio_make_trash_count", studio_make_trash_count);
		PlayerPrefs.SetInt("studio_make_success_count", studio_make_success_count);
		PlayerPrefs.SetInt("room_floorrepair_count", room_floorrepair_count);
		PlayerPrefs.SetInt("room_item_buy", room_item_buy);
		PlayerPrefs.SetInt("extension_counter", extension_counter);

		PlayerPrefs.SetInt("extension_floor", extension_floor);

		PlayerPrefs.SetFloat("camera_pos_x", camera_pos.x);
		PlayerPrefs.SetFloat("camera_pos_y", camera_pos.y);
		PlayerPrefs.SetFloat("camera_pos_z", camera_pos.z);


		// Per-item keys for all 173 rows, plus one key per item and area for the gather counts.
		for (int i = 0; i < maxitem; ++i)
		{
			PlayerPrefs.SetInt("item_data_state_" + (i).ToString(), item_data[i].state);
			PlayerPrefs.SetInt("item_data_num_" + (i).ToString(), item_data[i].num);
			PlayerPrefs.SetInt("item_data_recipe_" + (i).ToString(), item_data[i].recipe == true ? 1 : 0);
			PlayerPrefs.SetInt("item_data_total_get_num_" + (i).ToString(), item_data[i].total_get_num);
			PlayerPrefs.SetInt("item_data_total_sell_num_" + (i).ToString(), item_data[i].total_sell_num);
			PlayerPrefs.SetInt("item_data_sale_lock_flag_" + (i).ToString(), item_data[i].sale_lock_flag== true ? 1 : 0);

			for (int j = 0; j < AdventurerScript.maxarea; ++j)
			{
				PlayerPrefs.SetInt("item_data_area_item_get_num_" + (i).ToString() + "_" + (j).ToString(), item_data[i].area_item_get_num[j]);
			}
		}


		// Times are stored as culture-formatted strings by DateTime.ToString.
		PlayerPrefs.SetInt("adger_ad_rewarded", adger_ad_rewarded == true ? 1 : 0);
		PlayerPrefs.SetString("adgertime", adgertime.ToString());

		PlayerPrefs.SetInt("soothsayer_ad_rewarded", soothsayer_ad_rewarded == true ? 1 : 0);
		PlayerPrefs.SetString("soothsayertime",soothsayertime.ToString());

		// Together with today_coin and today_num, this lets Start tell whether the saved totals
		// belong to today.
		PlayerPrefs.SetString("today_date", today_date.ToString());
		PlayerPrefs.SetInt("today_coin", today_coin);
		PlayerPrefs.SetInt("today_num", today_num);

		// The trash list saves itself. Start does not load it here.
		trash_list.save();

		DataSaveOrderScript();
	}

	/// <summary>
	/// Writes one block of keys per adventurer slot up to maxadventurer. It is separate from
	/// DataSaveManagerScript, which does not call it.
	/// </summary>
	public void DataSaveAdventurerScript()
	{
		if(!save_check_flag)
		{
			return;
		}

		AdventurerScript adventurer_script = adventurer.GetComponent<AdventurerScript>();

		for (int i = 0; i < AdventurerScript.maxadventurer; ++i)
		{

			// Slots past the end of area_adventurer_sort are written as -1. That overwrites
			// entries left over from a longer list, and Start skips them.
			if(i < adventurer_script.area_adventurer_sort.Count)
			{
				PlayerPrefs.SetInt("area_adventurer_sort_" + (i).ToString(),adventurer_script.area_adventurer_sort[i]);
			}else{
				PlayerPrefs.SetInt("area_adventurer_sort_" + (i).ToString(),-1);
			}
			PlayerPrefs.SetInt("adventurer_data_state_" + (i).ToString(), AdventurerScript.adventurer_data[i].state);
			PlayerPrefs.SetInt("adventurer_data_nowarea_id_" + (i).ToString(), AdventurerScript.adventurer_data[i].nowarea_id);
			PlayerPrefs.SetString("adventurer_data_starttime_" + (i).ToString(), AdventurerScript.adventurer_data[i].starttime.ToString());
			PlayerPrefs.SetString("adventurer_data_gohometime_" + (i).ToString(), AdventurerScript.adventurer_data[i].gohometime.ToString());
			// getitem is padded to maxareaitem with -1 in the same way, for example three items
			// leave the remaining slots at -1.
			for (int j = 0; j < AdventurerScript.maxareaitem; ++j)
			{
				if(j < AdventurerScript.adventurer_data[i].getitem.Count)
				{
					PlayerPrefs.SetInt("adventurer_data_getitem_" + (i).ToString()+"_" + (j).ToString(), AdventurerScript.adventurer_data[i].getitem[j]);
				}else{
					PlayerPrefs.SetInt("adventurer_data_getitem_" + (i).ToString()+ "_" + (j).ToString(), -1);
				}
			}
				PlayerPrefs.SetInt("adventurer_data_last_area_" + (i).ToString(), AdventurerScript.adventurer_data[i].last_area);

		}
	}

	/// <summary>
	/// Saves only the state of each interior, the one field Start reads back.
	/// </summary>
	public void DataSaveRoomScript()
	{
		if(!save_check_flag)
		{
			return;
		}

		for (int i = 0; i < maxroomitem; ++i)
		{
			PlayerPrefs.SetInt("room_item_data_state_" + (i).ToString(), room_item_data[i].state);
		}
	}

	/// <summary>
	/// Saves the home panel's flags, times and counters, and always exactly three extension slots,
	/// matching Start.
	/// </summary>
	public void DataSaveHomeScript()
	{
		if(!save_check_flag)
		{
			return;
		}

		HomeScript home_script = home.GetComponent<HomeScript>();

		PlayerPrefs.SetInt("first_touch_flag", home_script.first_touch_flag == true ? 1 : 0);
		PlayerPrefs.SetInt("counter_item_empty_flag", home_script.counter_item_empty_flag == true ? 1 : 0);
		PlayerPrefs.SetInt("extension_type", home_script.extension_type);
		PlayerPrefs.SetString("ordertime", home_script.ordertime.ToString());

		PlayerPrefs.SetInt("button_extension_firstactive", HomeScript.button_extension_firstactive == true ? 1 : 0);
		PlayerPrefs.SetInt("button_extension_active", home_script.button_extension_active == true ? 1 : 0);
		PlayerPrefs.SetInt("extension_lv", HomeScript.extension_lv);

		for (int i = 0; i < HomeScript.maxcounter; ++i)
		{
			PlayerPrefs.SetInt("counter_data_state_" + (i).ToString(), HomeScript.counter_data[i].state);
			PlayerPrefs.SetInt("counter_data_item_id_" + (i).ToString(), HomeScript.counter_data[i].item_id);
		}

		for (int i = 0; i<3; ++i)
		{
			PlayerPrefs.SetInt("extension_data_state_" + (i).ToString(),HomeScript.extension_data[i].state);
		}

	}

	/// <summary>
	/// Also called at the end of DataSaveManagerScript, so a full save includes the order data.
	/// </summary>
	public void DataSaveOrderScript()
	{
		if(!save_check_flag)
		{
			return;
		}

		OrderScript order_script = GetComponent<OrderScript>();
		PlayerPrefs.SetInt("attention_flag", order_script.attention_flag == true ? 1 : 0);
		PlayerPrefs.SetInt("specialorder_message_id", order_script.specialorder_message_id);

		for (int i = 0; i < OrderScript.maxorder; ++i)
		{
			PlayerPrefs.SetString("order_data_delivery_date_now_" + (i).ToString(), OrderScript.order_data[i].delivery_date_now.ToString());
			PlayerPrefs.SetInt("order_data_view_flag_" + (i).ToString(), OrderScript.order_data[i].view_flag == true ? 1 : 0);
			PlayerPrefs.SetInt("order_data_comp_flag_" + (i).ToString(), OrderScript.order_data[i].comp_flag == true ? 1 : 0);
			PlayerPrefs.SetInt("order_data_end_flag_" + (i).ToString(), OrderScript.order_data[i].end_flag == true ? 1 : 0);
			PlayerPrefs.SetInt("order_data_new_flag_" + (i).ToString(), OrderScript.order_data[i].new_flag == true ? 1 : 0);
		}
		for (int i = 0; i < OrderScript.maxspecialorder; ++i)
		{
			PlayerPrefs.SetInt("specialorder_data_view_flag_" + (i).ToString(), OrderScript.specialorder_data[i].view_flag == true ? 1 : 0);
			PlayerPrefs.SetInt("specialorder_data_end_flag_" + (i).ToString(), OrderScript.specialorder_data[i].end_flag == true ? 1 : 0);
		}
	}

    /// <summary>
    /// Toggles SE, swaps the sprite and sets this object's AudioSource volume to 0 or 1. It plays
    /// the click and saves straight away.
    /// </summary>
    public void setting_se_change()
    {
		if(setting_se)
		{
			setting_se = false;
			setting_se_button.GetComponent<Image>().sprite = setting_se_button_off;
			GetComponent<AudioSource>().volume = 0;
		}else{
			setting_se = true;
			setting_se_button.GetComponent<Image>().sprite = setting_se_button_on;
			GetComponent<AudioSource>().volume = 1;
		}
		au.PlayOneShot(button_push_sound);
		DataSaveManagerScript();
    }

    public void setting_music_change()
    {
		// Off mutes instead of stopping, and sets song 0 so the advanced panel would highlight its
		// off button.
		if(setting_music)
		{
			//BGMオフ
			setting_music = false;
			setting_music_button_basic.GetComponent<Image>().sprite = setting_music_button_off;
			au_bgm.volume = 0;
			setting_music_song=0;
		}else{
			//BGMオン
			setting_music = true;
			setting_music_button_basic.GetComponent<Image>().sprite = setting_music_button_on;
			au_bgm.volume = 1;
			// This keeps the song number one above the bgm index. Example: extension_lv 1 gives
			// song 2, the same clip bgm[1] that Start picks in its basic branch. A clip that is
			// already playing goes on; one that Start left stopped, as music was off, starts here.
			setting_music_song = HomeScript.extension_lv +1;
			if (!au_bgm.isPlaying)
			{
				au_bgm.Play();
			}
		}
		au.PlayOneShot(button_push_sound);
		DataSaveManagerScript();
    }

	/// <summary>
	/// select_id 0 turns music off and 1 to 3 play bgm[0] to bgm[2]. Any other value changes
	/// neither music nor sprites, but the click still plays and the save still runs.
	/// </summary>
	public void setting_music_change_advanced(int select_id)
	{

		if(select_id==0)
		{
			//BGMオフ
			setting_music = false;
			au_bgm.volume = 0;
			setting_music_song=0;
		}else if(0<select_id && select_id<=3)
		{
			//BGMオン

			//選んだBGMを再生する
			setting_music = true;
			setting_music_song=select_id;
			au_bgm.volume = 1;

            // Play restarts the chosen clip from the beginning, even when the same song is picked
            // again.
            au_bgm.clip = bgm[setting_music_song - 1];
            au_bgm.Play();
		}


		//使用中のBGMスプライトを変更する
		if (0 <= select_id && select_id <= 3)
		{
			// Highlights the selected button and dims the other three. Choosing 0 highlights the
			// off button.
			for (int i = 0; i < 4; ++i)
			{
				if (select_id == i)
				{
					setting_music_button_advanced[i].GetComponent<Image>().sprite = music_button_advanced_on[i];
				}
				else
				{
					setting_music_button_advanced[i].GetComponent<Image>().sprite = music_button_advanced_off[i];
				}
			}
		}

		au.PlayOneShot(button_push_sound);
		DataSaveManagerScript();
	}

    /// <summary>
    /// Toggles between 0 (Japanese) and 1 (English), updates the sprite and the LanguageScript
    /// texts, then saves.
    /// </summary>
    public void setting_lang_change()
    {
        if(setting_lang == 0)
        {
            setting_lang = 1;
            setting_lang_button.GetComponent<Image>().sprite = setting_lang_button_en;
            GetComponent<LanguageScript>().LanguageEn();
        }else{
            setting_lang = 0;
            setting_lang_button.GetComponent<Image>().sprite = setting_lang_button_ja;
            GetComponent<LanguageScript>().LanguageJa();
        }
		au.PlayOneShot(button_push_sound);
        //依頼書は言語の切り替えに合わせてテキストが変わるのでここで更新
        GetComponent<OrderScript>().OrderlistUpdate();
		DataSaveManagerScript();
    }

    //詳解ラインのリンク
    public void MoreAppsClick()
    {
        // Opens one page for Japanese and a different page for English, chosen by setting_lang.
        if(setting_lang == 0)
        {
            Application.OpenURL("http://apps.example/app.php?g=40");
        }else{
            Application.OpenURL("http://apps.example/app.php?g=40&lang=en");
        }
    }

	/// <summary>
	/// The setting screen shows the rectangle ad, while the tab buttons below hide it.
	/// </summary>
	public void ButtonSettingPush()
	{
		setting_active();
		au.PlayOneShot(button_push_sound);
        //広告表示
		GetComponent<AdControl>().RectangleShow();
	}

    /// <summary>
    /// The five tab handlers each switch panel, play the click and hide the rectangle ad.
    /// </summary>
    public void ButtonHomePush()
    {
        home_active();
        au.PlayOneShot(button_push_sound);
        //広告非表示
        GetComponent<AdControl>().RectangleHide();
    }

    public void ButtonStudioPush()
    {
        studio_active();
        au.PlayOneShot(button_push_sound);
        //広告非表示
        GetComponent<AdControl>().RectangleHide();
    }

    public void ButtonAdventurerPush()
    {
        adventurer_active();
        au.PlayOneShot(button_push_sound);
        //広告非表示
        GetComponent<AdControl>().RectangleHide();
    }

    public void ButtonOrderPush()
    {
        order_active();
        au.PlayOneShot(button_push_sound);
        //広告非表示
        GetComponent<AdControl>().RectangleHide();
    }

    public void ButtonRoomPush()
    {
        room_active();
        au.PlayOneShot(button_push_sound);
        //広告非表示
        GetComponent<AdControl>().RectangleHide();
    }

    /// <summary>
    /// The ledger and awards handlers use RectangleBottomShow instead of RectangleShow.
    /// </summary>
    public void ButtonHomeLedgerPush()
    {
        home_ledger_active();
        au.PlayOneShot(button_push_sound);
        //広告表示
        GetComponent<AdControl>().RectangleBottomShow();
    }

    public void ButtonStudioLedgerPush()
    {
        studio_ledger_active();
        au.PlayOneShot(button_push_sound);
        //広告表示
        GetComponent<AdControl>().RectangleBottomShow();
    }

    public void ButtonAdventurerLedgerPush()
    {
        adventurer_ledger_active();
        au.PlayOneShot(button_push_sound);
        //広告表示
        GetComponent<AdControl>().RectangleBottomShow();
    }

    public void ButtonAwardsPush()
    {
        home_awards_active();
        au.PlayOneShot(button_push_sound);
        //広告表示
        GetComponent<AdControl>().RectangleBottomShow();
    }

	//無効化された時に呼びだされる
	void OnDisable()
	{
		// Saves whenever this component is disabled. Before Start finishes, save_check_flag makes
		// the call write nothing.
		DataSaveManagerScript();
	}

	/// <summary>
	/// Reports whether the adventurer tab has been unlocked.
	/// </summary>
	public bool button_adventurer_interactable()
	{
		return button_adventurer.GetComponent<Button>().interactable;
	}

	//今日の売上の表示を更新
	public void TodayDataUpdate()
	{
		// Only redraws the labels and changes no values. For example, with English set and
		// today_coin 1200 the first label reads "Today's sales : 1200", and Japanese uses Japanese
		// labels.
		if(setting_lang == 0)
		{
			today_coin_obj.GetComponent<Text>().text = "今日の売上金額：" + today_coin;
			today_num_obj.GetComponent<Text>().text = "今日の販売個数：" + today_num;

		}else{
			today_coin_obj.GetComponent<Text>().text = "Today's sales : " + today_coin;
			today_num_obj.GetComponent<Text>().text = "Number of items sold today : " + today_num;

		}
	}

}
