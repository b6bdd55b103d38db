/*
 * Runs the shop screen. It shows counter slots from the static counter_data table and lets the
 * player pick a counter and an item to stock it with. It can also auto-stock empty counters, and
 * buy extra counters or a larger floor from the extension_data table. Stock counts, coins, fame
 * and daily totals live in ManagerScript's static fields, which these methods read and change
 * directly. OnEnable and OnApplicationPause pass the time since the stored "LastTime" key to
 * ReturnSleep, which plays out sales made while away and lists the items sold. Counter states are
 * 0 hidden, 1 empty, 2 stocked and 3 selected, and select_counter and select_item_num hold -1 when
 * nothing is chosen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using System;

/// @file HomeScript.cs
/// @brief ホーム画面のロジック制御

public class HomeScript : MonoBehaviour
{
    [SerializeField] public Camera maincamera;

    /// <summary>
    /// Object carrying the ManagerScript component that this class calls to save data, refresh the
    /// daily totals display and play the fame effect.
    /// </summary>
    [SerializeField] public GameObject managerobject;

    /// <summary>
    /// Parent of the counter objects, named "Counter00" to "Counter16". Lookups build these names
    /// from a two-digit index, and SelectCounter parses the number back out of the name.
    /// </summary>
    [SerializeField] public GameObject Counters;

    /// <summary>
    /// Number of visible counters. Start and ReturnRestart count it from counter_data, and
    /// ButtonExtensionOKPush raises it when a counter is bought. Update compares it with the
    /// level's max_counter_num to choose which purchase button to show.
    /// </summary>
    public int counter_num;

    /// <summary>
    /// Static, so it is shared by all instances and outlives this object. Once it is true at
    /// extension_lv 0, Update switches button_extension_active on a single time.
    /// </summary>
    public static bool button_extension_firstactive = false;
    /// <summary>
    /// Index into extension_data, from 0 to 2. Only ButtonExtensionOKPush raises it.
    /// </summary>
    public static int extension_lv = 0;

    /// <summary>
    /// Equals the length of counter_data and the max_counter_num of the last level, so loops over
    /// 0..maxcounter-1 touch every slot.
    /// </summary>
    public static readonly int maxcounter = 17;

    /// <summary>
    /// One entry per counter slot, and each id equals its array index; lookups build object names
    /// from that index. Slots 0 to 2 start empty (state 1) and the rest start hidden (state 0). An
    /// item_id of -1 means nothing is on the counter.
    /// </summary>
    public static CounterData[] counter_data = new CounterData[]
    {
        new CounterData (0,1,0.0f,-1),
        new CounterData (1,1,0.0f,-1),
        new CounterData (2,1,0.0f,-1),
        new CounterData (3,0,0.0f,-1),
        new CounterData (4,0,0.0f,-1),
        new CounterData (5,0,0.0f,-1),
        new CounterData (6,0,0.0f,-1),
        new CounterData (7,0,0.0f,-1),
        new CounterData (8,0,0.0f,-1),
        new CounterData (9,0,0.0f,-1),
        new CounterData (10,0,0.0f,-1),
        new CounterData (11,0,0.0f,-1),
        new CounterData (12,0,0.0f,-1),
        new CounterData (13,0,0.0f,-1),
        new CounterData (14,0,0.0f,-1),
        new CounterData (15,0,0.0f,-1),
        new CounterData (16,0,0.0f,-1),
    };

    /// <summary>
    /// A value type: code that changes a slot writes through counter_data[i] directly, because
    /// changing a copy taken by foreach or a local variable would leave the array untouched.
    /// setstate and set_item_id likewise change only the copy they are called on.
    /// </summary>
    public struct CounterData
    {
        public int id;
        public int state;
        public float counterdir;
        public int item_id;

        public CounterData(int id, int state, float counterdir, int item_id)
        {
            this.id = id;
            this.state = state;
            this.counterdir = counterdir;
            this.item_id = item_id;
        }

        public void setstate(int state)
        {
            this.state = state;
        }
        public void set_item_id(int item_id)
        {
            this.item_id = item_id;
        }
    }



    /// <summary>
    /// Index of the counter whose item list is open, or -1. It is static, so a value left from
    /// before a disable is still present when OnEnable runs.
    /// </summary>
    public static int select_counter;
    /// <summary>
    /// item_data index picked in the item dialog, or -1. ItemSetManual and ItemSetAuto pass it to
    /// ItemSet.
    /// </summary>
    public static int select_item_num;

    [SerializeField] public GameObject item_list_window;
    [SerializeField] public GameObject item_list;
    [SerializeField] public GameObject item_list_content;

    [SerializeField] public GameObject item_dialog;

    [SerializeField] public GameObject item_returnsleep_list_window;
    
    [SerializeField] public GameObject customer;
    [SerializeField] public GameObject customer_group;
    public float customerinterval; //4;...等倍 秒→何秒ごとに来るか
    /// <summary>
    /// Seconds since the last customer spawn. CustomerAdd adds deltaTime and resets it to 0 when it
    /// passes customerinterval.
    /// </summary>
    public float customertime;

    /// <summary>
    /// Start sets this to thirty minutes. ordertime is loaded from the "ordertime" key, or is now
    /// when that key is missing.
    /// </summary>
    public TimeSpan orderinterval;
    public DateTime ordertime;
    /// <summary>
    /// Update hides order_message once this moment has passed.
    /// </summary>
    public DateTime orderlimit;
    public int orderitem;
    [SerializeField] public GameObject order_message;
    
    [SerializeField] public GameObject message_mimi_induce;

    [SerializeField] public GameObject extension_dialog;
    /// <summary>
    /// 0 means buy a counter and 1 means enlarge the floor. The two button handlers set it before
    /// ExtensionButtonCheck and ButtonExtensionOKPush read it.
    /// </summary>
    public int extension_type;

    [SerializeField] public GameObject item_put_all_list_window;
    [SerializeField] public GameObject item_put_all_list;
    [SerializeField] public GameObject item_put_all_list_content;
    [SerializeField] public GameObject item_put_all_list_button;

    [SerializeField] public GameObject main_button;
    [SerializeField] public GameObject home_floor;
    public GameObject button_counter;
    public GameObject button_awards;
    public GameObject button_extension;
    public GameObject button_put_all;
    [SerializeField] public GameObject counter_particle;
    [SerializeField] public GameObject extension_particle;

    public GameObject tutorial_touch;
    /// <summary>
    /// Stays false until the first SelectCounter call. CounterItemEmptyCheck shows its sold-out
    /// prompt only after this is true.
    /// </summary>
    public bool first_touch_flag;

    /// <summary>
    /// While true, Update and ReturnRestart switch between button_counter and button_extension. It
    /// turns false for good once level 2 is full.
    /// </summary>
    public bool button_extension_active;

    /// <summary>
    /// Settings for one shop level: the floor object name, counter cap, prices, camera placement
    /// and fame bonus.
    /// </summary>
    public struct ExtensionData
    {
        public int state;
        public string floor_obj_name;
        public int max_counter_num;
        public int floor_price;
        public int counter_price;
        public Vector3 camera_pos;
        public float field_of_view;
        public int add_fame;

        public ExtensionData(int state, string floor_obj_name, int max_counter_num, int floor_price, int counter_price, Vector3 camera_pos, float field_of_view, int add_fame)
        {
            this.state = state;
            this.floor_obj_name = floor_obj_name;
            this.max_counter_num = max_counter_num;
            this.floor_price = floor_price;
            this.counter_price = counter_price;
            this.camera_pos = camera_pos;
            this.field_of_view = field_of_view;
            this.add_fame = add_fame;
        }
    }

    /// <summary>
    /// Row i holds the settings for level i. counter_price is charged while at that level, and
    /// floor_price and add_fame apply when the shop reaches it. For example, going from level 0 to
    /// 1 costs 10000 coins and adds 100 fame. Level 0's floor_price is never charged, because the
    /// level only goes up.
    /// </summary>
    public static ExtensionData[] extension_data = new ExtensionData[]
    {
        new ExtensionData ( 1, "extension_lv0", 6, 0, 500, new Vector3(-10F,7.76F,-10F), 39.4F, 0),
        new ExtensionData ( 0, "extension_lv1", 12, 10000, 500, new Vector3(-48.81F,24.89F,-50.75F), 14.7F, 100),
        new ExtensionData ( 0, "extension_lv2", 17, 100000, 500, new Vector3(-49.78F,24.89F,-49.78F), 14.7F, 200),
    };

    public struct MimiMessage
    {
        public string message_en;
        public string message_ja;

        public MimiMessage(string message_en, string message_ja)
        {
            this.message_en = message_en;
            this.message_ja = message_ja;
        }
    }

    /// <summary>
    /// Entry 0 is the opening prompt and the fallback sold-out prompt. Entry 1 is the sold-out
    /// prompt used when the adventurer button is interactable. Entry 2 is shown after the first
    /// floor extension. The Japanese texts carry their own line breaks.
    /// </summary>
    public static MimiMessage[] mimi_message = new MimiMessage[]
    {
		new MimiMessage (
            "Meow! The first thing you should do is put some items on the counter! Don't worry, I'll keep watch over the store while you're gone!",
            "まずはカウンターをタッチして商品を置いてみてニェ！\n\n留守中は僕が店番しておくよ。"
        ),
        new MimiMessage (
            "Meow! Looks like we sold out of everything. Add some more items to the counter. Once our stock is gone, we'll have to get some Adventurers to go in search of more items. ",
            "商品が売り切れたみたいだから\nカウンターに商品を追加するニャ\n\n店の在庫が無くなったら冒険者に依頼して採取してきてもらおう"
        ),
        new MimiMessage (
            "Meow! Place at once button is now available.",
            "店も大きくなったことだし、僕が売場にアイテム置くのを手伝うよ。\n一括配置ボタンを押してね。"
        )
    };

    /// <summary>
    /// True while the assistant prompt is showing or no check is needed. Because it starts true,
    /// CounterItemEmptyCheck does nothing until ItemSet first stocks a counter and clears it.
    /// </summary>
    public bool counter_item_empty_flag = true;

    /// <summary>
    /// Slot count for the per-counter list: item kinds with a positive count, plus one when the
    /// selected counter already holds an item and needs a remove slot.
    /// </summary>
    public int item_list_window_num;

    public GameObject DebugText;

    public GameObject today_coin_obj;
    public GameObject today_num_obj;
    /// <summary>
    /// Loaded from Resources "Texture/item" and searched by sprite name equal to an item's spname.
    /// Array.Find gives null when no sprite matches.
    /// </summary>
    private Sprite[] item_sprites;
    public Sprite ui_item_remove_ja;
    public Sprite ui_item_remove_en;

	//Sound
	public AudioSource au;
	public AudioClip coin_sound;
	public AudioClip extension_sound;
	public AudioClip add_counter_sound;
	public AudioClip button_push_sound;
	public AudioClip button_cancel_sound;
	public AudioClip button_plus_sound;

	public AudioSource au_bgm;
	/// <summary>
	/// Indexed by extension_lv after an extension, so one clip per level.
	/// </summary>
	public AudioClip[] bgm = new AudioClip[3];

    /// <summary>
    /// Runs each time the screen is enabled. It resets selection visuals, restores the state of a
    /// counter left selected, applies sales made while away, resets daily totals on a new date, and
    /// snaps the camera to the current level.
    /// </summary>
    private void OnEnable()
    {
        item_sprites = Resources.LoadAll<Sprite>("Texture/item");
        foreach (Transform counter in Counters.transform)
        {
            counter.transform.Find("Select").gameObject.SetActive(false);
            // Every counter gets the same grey tint, with its selection marker hidden.
            counter.gameObject.GetComponent<Renderer>().material.color = new Color(0.8F, 0.8F, 0.8F);
        }

        item_list_window.SetActive(false);

        // select_counter may still point at a counter left in state 3; returning it to 1 or 2 by
        // whether it holds an item keeps state 3 limited to the open list.
        if (select_counter != -1)
        {
            if (counter_data[select_counter].item_id == -1)
            {
                counter_data[select_counter].state = 1;
            }
            else
            {
                counter_data[select_counter].state = 2;
            }
        }
        select_counter = -1;

        item_dialog.SetActive(false);
        select_item_num = -1;

        // 離脱時間保存
        if (PlayerPrefs.HasKey("LastTime"))
        {
            // Sales while away are computed from the stored leave time before the coroutines below
            // overwrite "LastTime".
            ReturnSleep(DateTime.Parse(PlayerPrefs.GetString("LastTime")), DateTime.Now);
        }
        // Writes "LastTime" a single time, three seconds after enabling.
        StartCoroutine(SaveIntervalLastTime());

        StartCoroutine(TodayLastTime());
        // The daily coin and sale counts belong to one calendar date, so a saved date other than
        // today zeroes them before the display refresh.
        if (ManagerScript.today_date.Date != DateTime.Now.Date)
        {
            ManagerScript.today_date = DateTime.Now.Date;
            ManagerScript.today_coin = 0;
            ManagerScript.today_num = 0;
            managerobject.GetComponent<ManagerScript>().TodayDataUpdate();
        }

        // Any running camera tween is stopped first; otherwise it could move the camera away after
        // it is snapped to the level's position.
        iTween.Stop(maincamera.gameObject);
        maincamera.transform.position = extension_data[extension_lv].camera_pos;
        maincamera.GetComponent<Camera>().fieldOfView = extension_data[extension_lv].field_of_view;
        counter_particle.SetActive(false);
        extension_particle.SetActive(false);

        // All three buttons sit 128 units above main_button. The counter and extension buttons
        // share x = -256, and Update shows at most one of them at a time.
        button_put_all.GetComponent<RectTransform>().anchoredPosition = new Vector2(256.0f, main_button.GetComponent<RectTransform>().anchoredPosition.y + 128.0f);
        button_counter.GetComponent<RectTransform>().anchoredPosition = new Vector2(-256.0f, main_button.GetComponent<RectTransform>().anchoredPosition.y + 128.0f);
        button_extension.GetComponent<RectTransform>().anchoredPosition = new Vector2(-256.0f, main_button.GetComponent<RectTransform>().anchoredPosition.y + 128.0f);

        // The coin display appears when room item 2 or 19 has state 1, and the count display only
        // for room item 19.
        if (ManagerScript.room_item_data[2].state == 1 || ManagerScript.room_item_data[19].state == 1)
        {
            today_coin_obj.gameObject.SetActive(true);
        } 
        else
        {
            today_coin_obj.gameObject.SetActive(false);
        }
        if (ManagerScript.room_item_data[19].state == 1)
        {
            today_num_obj.gameObject.SetActive(true);
        }
        else
        {
            today_num_obj.gameObject.SetActive(false);
        }
    }

    // Use this for initialization
    void Start()
    {
        // Start shows or hides each counter by its state, counts the visible ones, loads
        // ordertime, sets the opening prompt text and primes the customer timer.
        counter_num = 0;
        foreach (CounterData counter in counter_data)
        {
            // The name is built from the id, for example id 5 gives "Counter05".
            GameObject counter_obj = Counters.transform.Find("Counter" + counter.id.ToString("00")).gameObject;
            // The counter mesh gets a higher sorting order than its "Select" marker, so the marker
            // draws beneath the counter.
            counter_obj.transform.GetComponent<MeshRenderer>().sortingOrder = 1;
            counter_obj.transform.Find("Select").GetComponent<MeshRenderer>().sortingOrder = 0;

            if (counter.state == 0)
            {
                counter_obj.SetActive(false);
            }
            else
            {
                counter_obj.SetActive(true);
                counter_num++;
            }
        }

        

        // 定期的に送られるお客さんを指定し
        if (PlayerPrefs.HasKey("ordertime"))
        {
            ordertime = DateTime.Parse(PlayerPrefs.GetString("ordertime"));
        }
        else
        {
            ordertime = DateTime.Now;
        }

        if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
        {
            message_mimi_induce.transform.Find("message").GetComponent<Text>().text = mimi_message[0].message_ja;
        }
        else
        {
            message_mimi_induce.transform.Find("message").GetComponent<Text>().text = mimi_message[0].message_en;
        }
        

        // Starting the timer at the interval makes CustomerAdd spawn the first customer on the
        // first frame with a positive deltaTime.
        customertime = customerinterval;
        orderinterval = new TimeSpan(0, 30, 0);
    }


    // Update is called once per frame
    void Update()
    {
        // Update spawns customers, expires the order message, keeps the purchase buttons in step
        // with the level and counter count, and checks for empty counters.
        CustomerAdd();


        // 期限切れ
        if (order_message.activeInHierarchy && orderlimit < System.DateTime.Now)
        {
            order_message.SetActive(false);
        }

        //スマートフォンで戻るボタンの操作を受け取らない
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            return;
        }
		// Happens a single time, because button_extension_active is true afterwards. The upgrade
		// effect plays at button_counter's position.
		if (button_extension_firstactive && !button_extension_active && extension_lv == 0)
		{
			button_extension_active = true;
            managerobject.GetComponent<ManagerScript>().button_update_effect(button_counter.transform.position);
		}
        // The awards button is only ever switched on here, never off.
        if (button_extension_active || extension_lv >= 2)
        {
            button_awards.SetActive(true);
        }

        // The counter button shows while there is room for more counters, otherwise the extension
        // button shows. For example, at level 0 with 3 counters the counter button shows, and at 6
        // counters the extension button shows. At level 2 with 17 counters both hide and the flag
        // clears, so this block stops running.
        if (button_extension_active)
        {
            if (counter_num < extension_data[extension_lv].max_counter_num)
            {
                button_counter.SetActive(true);
                button_extension.SetActive(false);
            }
            else
            {
                if (extension_lv >= 2)
                {
                    button_counter.SetActive(false);
                    button_extension.SetActive(false);
                    button_extension_active = false;
                }
                else
                {
                    button_counter.SetActive(false);
                    button_extension.SetActive(true);
                }
            }
        }

        // Auto-stocking becomes available from level 1 onward.
        if (extension_lv >= 1)
        {
            button_put_all.SetActive(true);
        }

        CounterItemEmptyCheck();
    }



    /// <summary>
    /// Rebuilds the item grid for the selected counter, so select_counter has to be set before the
    /// call, as SelectCounter does. It lays out one icon per held item kind in sorted order, five
    /// per row, then a remove slot if the counter is stocked. Finally it sizes the scroll content
    /// to the row count.
    /// </summary>
    public void ItemlistUpdate()
    {
        // アイテムリスト初期化
        if (item_list_content.transform.childCount > 0)
        {
            // Destroy takes effect at the end of the frame, so the old icons still exist while the
            // new ones are added.
            foreach (Transform n in item_list_content.transform)
            {
                Destroy(n.gameObject);
            }
        }

        // アイテムリストアップデート

        // アイテムを持っている数を評価
        item_list_window_num = 0;
        // The count sets the grid height. It uses integer division by 5, so 12 slots give 2 in the
        // formulas below.
        for (int i = 0; i < ManagerScript.item_data.Length; i++)
        {
            if (ManagerScript.item_data[i].num > 0)
            {
                item_list_window_num++;
            }
        }

        // A stocked counter gets one more slot for the remove button.
        if (counter_data[select_counter].item_id != -1)
        {
            item_list_window_num++;
        }

        int index = 0;

		// Walks item_sort_list so the icons follow the sort order, not item_data order.
		for (int i = 0; i < ManagerScript.maxitem; i=i+1)
		{
            ManagerScript.ItemData item = ManagerScript.item_data[ManagerScript.item_sort_list[i].item_id];

            GameObject item_prefab;
            if ( item.num > 0 )
            {
                item_prefab = Instantiate(Resources.Load("Other/item", typeof(GameObject))) as GameObject;
                item_prefab.transform.SetParent(item_list_content.transform);
                item_prefab.name = item.name;
                item_prefab.GetComponent<Image>().sprite = Array.Find(item_sprites, sprite => sprite.name.Equals(item.spname));
                item_prefab.GetComponent<RectTransform>().localScale = new Vector3(1F, 1F, 1F);
                // Column is index % 5 and row is index / 5, both with integer division. With 12
                // slots, index 7 gives x = -210 + 2×100 = -10 and y = (12/5)×130/2 - 1×130 + 16 =
                // 130 - 130 + 16 = 16.
                item_prefab.GetComponent<RectTransform>().anchoredPosition = new Vector2(-210 + (index%5) * 100, item_list_window_num/5 * 130/2 - index/5 * 130  + 16);
				// item is declared inside the loop body, so each button's lambda keeps its own
				// item's id and name.
				item_prefab.AddComponent<Button>().onClick.AddListener(() => ItemSelect(item.id,item.name)); // アイテム決定時

                // The count badge appears only for stacks of two or more.
                if ( item.num > 1 )
                {
                    GameObject item_num_prefab = Instantiate(Resources.Load("Other/num_frame", typeof(GameObject))) as GameObject;
                    item_num_prefab.name = "num_frame";
                    item_num_prefab.transform.SetParent(item_prefab.transform);
                    item_num_prefab.GetComponent<RectTransform>().localScale = new Vector3(1F, 1F, 1F);
                    item_num_prefab.GetComponent<RectTransform>().localPosition = new Vector3(24F, -24F, 0.0f);
                    item_num_prefab.transform.Find("num").GetComponent<Text>().text = item.num.ToString();
                }

                GameObject item_name_prefab = Instantiate(Resources.Load("Other/item_name", typeof(GameObject))) as GameObject;
                item_name_prefab.name = "item_name";
                item_name_prefab.transform.SetParent(item_prefab.transform);
                item_name_prefab.GetComponent<RectTransform>().localScale = new Vector3(1F, 1F, 1F);
                item_name_prefab.GetComponent<RectTransform>().localPosition = new Vector3(0F, -56F, 0.0f);
                if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
                {
                    item_name_prefab.GetComponent<Text>().text = item.name_jp.ToString();
                }
                else
                {
                    item_name_prefab.GetComponent<Text>().text = item.name_en.ToString();
                }

                index++;
            }
        }


        // The remove slot takes the next index after the items, and its y has no +16 offset.
        if (counter_data[select_counter].item_id != -1)
        {
            GameObject item_prefab = Instantiate(Resources.Load("Other/item", typeof(GameObject))) as GameObject;
            item_prefab.transform.SetParent(item_list_content.transform);
            item_prefab.name = "item_remove";
            if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
            {
                item_prefab.GetComponent<Image>().sprite = ui_item_remove_ja;
            }
            else
            {
                item_prefab.GetComponent<Image>().sprite = ui_item_remove_en;
            }
            item_prefab.GetComponent<RectTransform>().localScale = new Vector3(1F, 1F, 1F);
            item_prefab.GetComponent<RectTransform>().anchoredPosition = new Vector2(-210 + (index % 5) * 100, item_list_window_num / 5 * 130 / 2 - index / 5 * 130);
            item_prefab.AddComponent<Button>().onClick.AddListener(() => ItemRemove());
        }

        // スクロールが機能するように

        item_list_content.GetComponent<RectTransform>().sizeDelta = new Vector2(0F, item_list_window_num / 5 * 130 + 110);
    }

    /// <summary>
    /// Shows the confirmation dialog for an item in the open list and remembers it in
    /// select_item_num. Placing it waits for ItemSetManual. Calls are ignored when no counter is
    /// selected or when the dialog is already open.
    /// </summary>
    private void ItemSelect(int num, string name)
    {
        if (select_counter == -1)
        {
            return;
        }
        if (item_dialog.activeSelf)
        {
            return;
        }

        select_item_num = num;
        item_dialog.SetActive(true);
        if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
        {
            item_dialog.transform.Find("item_name").GetComponent<Text>().text = ManagerScript.item_data[num].name_jp;
        }
        else
        {
            item_dialog.transform.Find("item_name").GetComponent<Text>().text = ManagerScript.item_data[num].name_en;
        }
        item_dialog.transform.Find("item_icon").GetComponent<Image>().sprite = Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[num].spname));
        item_dialog.transform.Find("item_price").GetComponent<Text>().text = ManagerScript.item_data[num].price.ToString();

        GameObject item_star = item_dialog.transform.Find("item_popularity").transform.gameObject;
        // All stars are hidden first, so a lower popularity than last time leaves no stale stars.
        foreach (Transform star in item_star.transform)
        {
            star.gameObject.SetActive(false);
        }
        // Each threshold reached lights one more star. For example, popularity 35 lights star0,
        // star1 and star2, and a negative popularity lights none.
        if (ManagerScript.item_data[num].popularity >= 0)
        {
            item_dialog.transform.Find("item_popularity").transform.Find("star0").gameObject.SetActive(true);
        }
        if (ManagerScript.item_data[num].popularity >= 10)
        {
            item_dialog.transform.Find("item_popularity").transform.Find("star1").gameObject.SetActive(true);
        }
        if (ManagerScript.item_data[num].popularity >= 30)
        {
            item_dialog.transform.Find("item_popularity").transform.Find("star2").gameObject.SetActive(true);
        }
        if (ManagerScript.item_data[num].popularity >= 50)
        {
            item_dialog.transform.Find("item_popularity").transform.Find("star3").gameObject.SetActive(true);
        }
        if (ManagerScript.item_data[num].popularity >= 70)
        {
            item_dialog.transform.Find("item_popularity").transform.Find("star4").gameObject.SetActive(true);
        }

        au.PlayOneShot(button_push_sound);
    }

    /// <summary>
    /// Puts the selected counter's item back into stock, capped at 99, and clears the counter and
    /// the selection. The item is found by matching the name of the counter's first "Item" child
    /// against item_data names.
    /// </summary>
    private void ItemRemove()
    {
        if (select_counter == -1)
        {
            return;
        }

        if (counter_data[select_counter].item_id == -1)
        {
            return;
        }

        GameObject counter_obj = Counters.transform.Find("Counter" + select_counter.ToString("00")).gameObject;
        // ItemSet names the placed object after the item, which is what the name match below
        // relies on.
        GameObject counter_item = counter_obj.transform.Find("Item").transform.GetChild(0).gameObject;
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            if (ManagerScript.item_data[i].name == counter_item.name)
            {
                ManagerScript.item_data[i].num++;
                // Stock is capped at 99, so returning the item to a full stack of 99 loses it.
                if (ManagerScript.item_data[i].num > 99)
                {
                    ManagerScript.item_data[i].num = 99;
                }

                Destroy(counter_item); //オブジェクトの消去
            }
        }
        // The counter goes back to empty (state 1), which also ends its selected state.
        counter_data[select_counter].item_id = -1;
        counter_data[select_counter].state = 1;
        select_counter = -1;

        // リストを閉じる
        item_list_window.SetActive(false);

        au.PlayOneShot(button_cancel_sound);
    }

    /// <summary>
    /// Places select_item_num on select_counter through ItemSet, then clears the selection. ItemSet
    /// returns without placing when either value is -1.
    /// </summary>
    public void ItemSetManual()
    {
        ItemSet(select_counter, select_item_num);

        select_counter = -1;

        au.PlayOneShot(button_push_sound);
    }

    /// <summary>
    /// Opens the auto-stock list and fills it like ItemlistUpdate, but with no remove slot. Each
    /// icon carries a ban marker that shows and greys it when the item's sale_lock_flag is set. The
    /// confirm button is enabled only if at least one listed item is unlocked.
    /// </summary>
    public void ButtonPutAllPush()
    {
        item_put_all_list_window.SetActive(true);
        au.PlayOneShot(button_push_sound);

        // アイテムリスト初期化
        if (item_put_all_list_content.transform.childCount > 0)
        {
            foreach (Transform n in item_put_all_list_content.transform)
            {
                Destroy(n.gameObject);
            }
        }

        bool unlocked_item_flag = false;

        // アイテムリストアップデート

        // アイテムを持っている数を評価
        int item_num = 0;
        for (int i = 0; i < ManagerScript.item_data.Length; i++)
        {
            if (ManagerScript.item_data[i].num > 0)
            {
                item_num++;
            }
        }

        int index = 0;

		for (int i = 0; i < ManagerScript.maxitem; i=i+1)
		{
            ManagerScript.ItemData item = ManagerScript.item_data[ManagerScript.item_sort_list[i].item_id];

            GameObject item_prefab;
            if ( item.num > 0 )
            {
                item_prefab = Instantiate(Resources.Load("Other/item", typeof(GameObject))) as GameObject;
                item_prefab.transform.SetParent(item_put_all_list_content.transform);
                item_prefab.name = item.name;
                item_prefab.GetComponent<Image>().sprite = Array.Find(item_sprites, sprite => sprite.name.Equals(item.spname));
                item_prefab.GetComponent<RectTransform>().localScale = new Vector3(1F, 1F, 1F);
                item_prefab.GetComponent<RectTransform>().anchoredPosition = new Vector2(-210 + (index%5) * 100, item_num/5 * 130/2 - index/5 * 130  + 16);
				item_prefab.AddComponent<Button>().onClick.AddListener(() => PutAllItemSelect(item.id,item.name)); // アイテム決定時

                if ( item.num > 1 )
                {
                    GameObject item_num_prefab = Instantiate(Resources.Load("Other/num_frame", typeof(GameObject))) as GameObject;
                    item_num_prefab.name = "num_frame";
                    item_num_prefab.transform.SetParent(item_prefab.transform);
                    item_num_prefab.GetComponent<RectTransform>().localScale = new Vector3(1F, 1F, 1F);
                    item_num_prefab.GetComponent<RectTransform>().localPosition = new Vector3(24F, -24F, 0.0f);
                    item_num_prefab.transform.Find("num").GetComponent<Text>().text = item.num.ToString();
                }

                GameObject item_name_prefab = Instantiate(Resources.Load("Other/item_name", typeof(GameObject))) as GameObject;
                item_name_prefab.name = "item_name";
                item_name_prefab.transform.SetParent(item_prefab.transform);
                item_name_prefab.GetComponent<RectTransform>().localScale = new Vector3(1F, 1F, 1F);
                item_name_prefab.GetComponent<RectTransform>().localPosition = new Vector3(0F, -56F, 0.0f);
                if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
                {
                    item_name_prefab.GetComponent<Text>().text = item.name_jp.ToString();
                }
                else
                {
                    item_name_prefab.GetComponent<Text>().text = item.name_en.ToString();
                }

                GameObject put_all_ban_icon_prefab = Instantiate(Resources.Load("Other/put_all_ban_icon", typeof(GameObject))) as GameObject;
                put_all_ban_icon_prefab.name = "put_all_ban_icon";
                put_all_ban_icon_prefab.transform.SetParent(item_prefab.transform);
                put_all_ban_icon_prefab.GetComponent<RectTransform>().localScale = new Vector3(1F, 1F, 1F);
                put_all_ban_icon_prefab.GetComponent<RectTransform>().localPosition = new Vector3(-24F, 24F, 0.0f);

                // Locked items are drawn at low alpha with a half-transparent name. Unlocked items
                // are drawn at full alpha and set unlocked_item_flag.
                if (item.sale_lock_flag)
                {
                    put_all_ban_icon_prefab.SetActive(true);
                    item_prefab.GetComponent<Image>().color = new Color32(0x80, 0x80, 0x80, 0x33);
                    item_name_prefab.GetComponent<Text>().color = new Color32(0x55, 0x39, 0x2D, 0x80);
                    if (item.num > 1)
                    {
                        item_prefab.transform.Find("num_frame").GetComponent<Image>().color = new Color32(0x80, 0x80, 0x80, 0x33);
                    }
                }
                else
                {
                    unlocked_item_flag = true;
                    put_all_ban_icon_prefab.SetActive(false);
                    item_prefab.GetComponent<Image>().color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
                    item_name_prefab.GetComponent<Text>().color = new Color32(0x55, 0x39, 0x2D, 0xFF);
                    if (item.num > 1)
                    {
                        item_prefab.transform.Find("num_frame").GetComponent<Image>().color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
                    }
                }

                index++;
            }
        }

        // スクロールが機能するように
        item_put_all_list_content.GetComponent<RectTransform>().sizeDelta = new Vector2(0F, item_num / 5 * 130 + 110);

        // With no unlocked item, ItemSetAuto would find nothing to place, so the button is
        // disabled.
        if (unlocked_item_flag)
        {
            item_put_all_list_button.GetComponent<Button>().interactable = true;
        }
        else
        {
            item_put_all_list_button.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Flips the clicked item's sale_lock_flag and restyles its icon to match. It then re-enables
    /// the confirm button only if some held item is still unlocked. The icon is found by its name,
    /// which ButtonPutAllPush set to item.name; the first child with that name is used.
    /// </summary>
    private void PutAllItemSelect(int num, string name)
    {
        GameObject item_prefab = item_put_all_list_content.transform.Find(name).gameObject;
        if (ManagerScript.item_data[num].sale_lock_flag) // 設置不可能アイテムなら
        {
            item_prefab.transform.Find("put_all_ban_icon").gameObject.SetActive(false);
            item_prefab.GetComponent<Image>().color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
            item_prefab.transform.Find("item_name").gameObject.GetComponent<Text>().color = new Color32(0x55, 0x39, 0x2D, 0xFF);
            if (ManagerScript.item_data[num].num > 1)
            {
                item_prefab.transform.Find("num_frame").GetComponent<Image>().color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
            }

            ManagerScript.item_data[num].sale_lock_flag = false;
        } 
        else // 設置可能アイテムなら
        {
            item_prefab.transform.Find("put_all_ban_icon").gameObject.SetActive(true);
            item_prefab.GetComponent<Image>().color = new Color32(0x80, 0x80, 0x80, 0x33);
            item_prefab.transform.Find("item_name").gameObject.GetComponent<Text>().color = new Color32(0x55, 0x39, 0x2D, 0x80);
            if (ManagerScript.item_data[num].num > 1)
            {
                item_prefab.transform.Find("num_frame").GetComponent<Image>().color = new Color32(0x80, 0x80, 0x80, 0x33);
            }

            ManagerScript.item_data[num].sale_lock_flag = true;
        }
        au.PlayOneShot(button_plus_sound);



        // Scans all of item_data, not just the list, and counts only items with stock above zero.
        bool unlocked_item_flag = false;
        foreach (ManagerScript.ItemData item in ManagerScript.item_data)
        {
            if ((item.num > 0) && (item.sale_lock_flag == false))
            {
                unlocked_item_flag = true;
            }
        }

        if (unlocked_item_flag)
        {
            item_put_all_list_button.GetComponent<Button>().interactable = true;
        }
        else
        {
            item_put_all_list_button.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Closing the auto-stock list keeps any lock changes, because they were written straight into
    /// item_data.
    /// </summary>
    public void ButtonPutAllClosePush()
    {
        item_put_all_list_window.SetActive(false);

        au.PlayOneShot(button_cancel_sound);
    }

    /// <summary>
    /// Stocks every empty counter with the item that ItemSetAutoGet picks, then closes the
    /// auto-stock list. Each ItemSet call lowers the stock, so the next pick sees the updated
    /// counts. Stocked counters (state 2) are left alone, and hidden counters (state 0) are
    /// skipped.
    /// </summary>
    public void ItemSetAuto()
    {
        for (int i_counter_id = 0; i_counter_id < maxcounter; i_counter_id++)
        {
            // 押されていたら閉じる
            if (counter_data[i_counter_id].state == 3)
            {
                if (counter_data[i_counter_id].item_id == -1)
                {
                    counter_data[i_counter_id].state = 1;
                }
                else
                {
                    counter_data[i_counter_id].state = 2;
                }

                Counters.transform.Find("Counter" + i_counter_id.ToString("00")).transform.Find("Select").gameObject.SetActive(false);
                select_counter = -1;

                // リストを閉じる
                item_list_window.SetActive(false);
            }

            // 商品リストにないカウンター
            if (counter_data[i_counter_id].state == 1)
            {
                int auto_item_id = ItemSetAutoGet();
                // -1 means nothing unlocked is left to place, so later empty counters stay empty.
                if (auto_item_id != -1)
                {
                    ItemSet(i_counter_id, auto_item_id);
                }
                
            }
        }

        // 押されたカウンター
        ItemSet(select_counter, select_item_num);

        au.PlayOneShot(button_push_sound);
        item_put_all_list_window.SetActive(false);
    }

    /// <summary>
    /// Picks the item to auto-place, or -1. Item 0 comes first if held and unlocked. Then, among
    /// unlocked items, come stacks of two or more with material0 not -1, then stacks of two or more
    /// with material0 of -1. After that come single items in the same two groups. Within a group
    /// the largest stack wins.
    /// </summary>
    private int ItemSetAutoGet()
    {
        if ( (ManagerScript.item_data[0].num > 0) && (ManagerScript.item_data[0].sale_lock_flag == false) ) // 枯れ木素材アイテム持ってたら
        {
            return 0; // 枯れ木
        }

        // One list is reused for all four passes and cleared before each.
        List<ItemSetAutoData> list_material = new List<ItemSetAutoData>(ManagerScript.maxitem);

        // 素材アイテムあれば
        list_material.Clear();
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            if ((ManagerScript.item_data[i].num >= 2) && (ManagerScript.item_data[i].material0 != -1) && (ManagerScript.item_data[i].sale_lock_flag == false)) // 2個以上あって
            {
                list_material.Add(new ItemSetAutoData(i, ManagerScript.item_data[i].num));

            }
        }
        if (list_material.Count > 0)
        {
            // Sorts by count, largest first. For example, item 3 with 5 units and item 8 with 7
            // units returns 8. List.Sort is unstable, so the winner between equal counts is not
            // fixed.
            list_material.Sort((a, b) => b.num - a.num); //ソート(個数で降順)
            return list_material[0].item_id;
        }

        // 加工材料アイテムあれば
        list_material.Clear();
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            if ((ManagerScript.item_data[i].num >= 2) && (ManagerScript.item_data[i].material0 == -1) && (ManagerScript.item_data[i].sale_lock_flag == false)) // 2個以上あって
            {
                list_material.Add(new ItemSetAutoData(i, ManagerScript.item_data[i].num));
            }
        }
        if (list_material.Count > 0)
        {
            list_material.Sort((a, b) => b.num - a.num); //ソート(個数で降順)
            return list_material[0].item_id;
        }



        // 素材アイテムあれば
        list_material.Clear();
        // Only stacks of exactly one reach these later passes, because the earlier passes already
        // took every stack of two or more.
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            if ((ManagerScript.item_data[i].num >= 1) && (ManagerScript.item_data[i].material0 != -1) && (ManagerScript.item_data[i].sale_lock_flag == false))
            {
                list_material.Add(new ItemSetAutoData(i, ManagerScript.item_data[i].num));
            }
        }
        if (list_material.Count > 0)
        {
            list_material.Sort((a, b) => b.num - a.num); //ソート(個数で降順)
            return list_material[0].item_id;
        }

        // 加工材料アイテムあれば
        list_material.Clear();
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            if ((ManagerScript.item_data[i].num >= 1) && (ManagerScript.item_data[i].material0 == -1) && (ManagerScript.item_data[i].sale_lock_flag == false))
            {
                list_material.Add(new ItemSetAutoData(i, ManagerScript.item_data[i].num));
            }
        }
        if (list_material.Count > 0)
        {
            list_material.Sort((a, b) => b.num - a.num); //ソート(個数で降順)
            return list_material[0].item_id;
        }

        return -1;
    }

    /// <summary>
    /// Pairs an item_data index with its stock count for the sort in ItemSetAutoGet.
    /// </summary>
    private struct ItemSetAutoData
    {
        public int item_id;
        public int num;
        public ItemSetAutoData(int item_id, int num)
        {
            this.item_id = item_id;
            this.num = num;
        }
    }

    /// <summary>
    /// Places item put_item on counter counter_id. Any item already there goes back to stock
    /// (capped at 99). A new counter_item object is created under the counter's "Item" child, and
    /// the counter is marked stocked. The item's count drops by one, and the lists, dialog and
    /// selection markers close. It returns early when the counter index is outside 0..16 or the
    /// item is -1.
    /// </summary>
    public void ItemSet(int counter_id, int put_item)
    {
        // 事前チェック
        if (counter_id == -1 || (counter_id < 0 || counter_id >= maxcounter))
        {
            return;
        }
        if (put_item == -1)
        {
            return;
        }

        GameObject counter_obj = Counters.transform.Find("Counter" + counter_id.ToString("00")).gameObject;

        // Destroy is deferred to the end of the frame, so in this frame the old object still sits
        // at child index 0 beside the new one.
        if (counter_data[counter_id].item_id != -1) // すでに商品が置かれているなら
        {
            GameObject counter_item = counter_obj.transform.Find("Item").transform.GetChild(0).gameObject;
            for (int i = 0; i < ManagerScript.maxitem; i++)
            {
                if (ManagerScript.item_data[i].name == counter_item.name)
                {
                    ManagerScript.item_data[i].num++;
                    if (ManagerScript.item_data[i].num > 99)
                    {
                        ManagerScript.item_data[i].num = 99;
                    }
                    Destroy(counter_item); //オブジェクトの消去
                }
            }
        }

        // 置く処理
        GameObject item_prefab = Instantiate(Resources.Load("Other/counter_item", typeof(GameObject))) as GameObject;
        item_prefab.transform.parent = counter_obj.transform.Find("Item").transform;
        item_prefab.transform.localScale = new Vector3(1f, 1f, 1f);
        item_prefab.transform.localPosition = new Vector3(0f, 2.8f, 0f);
        // The object is named after the item so that ItemRemove, ItemSet and other code can match
        // it back to item_data by name.
        item_prefab.gameObject.name = ManagerScript.item_data[put_item].name;
        item_prefab.transform.Find("item_sprite").GetComponent<SpriteRenderer>().sprite = Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[put_item].spname));
        // The sprite is raised by the item's own offset on top of a fixed -0.1 base.
        item_prefab.transform.Find("item_sprite").transform.localPosition = new Vector3(0.8f, -0.1f + ManagerScript.item_data[put_item].offset, 1.1f);

        // 管理系番号置き換え
        counter_data[counter_id].item_id = put_item;
        // Writing state 2 here also ends a state-3 selection on this counter.
        counter_data[counter_id].state = 2; // 商品をおいた
        ManagerScript.item_data[put_item].num--;

        // A stocked counter ends the empty-shop prompt, and clearing the flag lets
        // CounterItemEmptyCheck watch for the next time every counter is empty.
        if (counter_item_empty_flag)
        {
            message_mimi_induce.SetActive(false);
        }
        counter_item_empty_flag = false;

        // リストを閉じる
        item_list_window.SetActive(false);
        item_dialog.SetActive(false);

        foreach (Transform counter in Counters.transform)
        {
            counter.transform.Find("Select").gameObject.SetActive(false);
        }

		// Counts every placement, including replacements and auto-stocking.
		ManagerScript.item_set_count++;
	}

    /// <summary>
    /// Called every frame from Update. When no counter holds an item, the first touch has happened,
    /// and neither the order message nor the prompt is showing, it shows the assistant prompt and
    /// sets counter_item_empty_flag. From then on the check is skipped until ItemSet clears the
    /// flag.
    /// </summary>
    public void CounterItemEmptyCheck() // 状況変化ごとでなく 毎フレーム処理を遅らせCounterItemEmptyCheckするのでちょいんとでならない
    {
        if (counter_item_empty_flag) // 判定不要
        {
            return;
        }

        // Holding off while the order message is up means the prompt never covers it.
        if (!order_message.activeInHierarchy && !message_mimi_induce.activeInHierarchy) // 判定優先順位高すぎず低すぎずな感じ
        {   // 全カウンター未設置
            bool message_zero_flag = true;
            foreach (CounterData counter in counter_data)
            {
                if (counter.item_id != -1)
                {
                    message_zero_flag = false;
                    break;
                }
            }

            // 表示処理
            if (message_zero_flag && first_touch_flag)
            {
                // Message 1 is chosen when the adventurer button is interactable, and message 0
                // otherwise.
                if (managerobject.GetComponent<ManagerScript>().button_adventurer_interactable()) // 冒険者さんも呼べる
                {
                    if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
                    {
                        message_mimi_induce.transform.Find("message").GetComponent<Text>().text = mimi_message[1].message_ja;
                    }
                    else
                    {
                        message_mimi_induce.transform.Find("message").GetComponent<Text>().text = mimi_message[1].message_en;
                    }
                }
                else // 主に冒険者呼ばせない段階で、家具をおかせて照明を強くさせる算段です
                {
                    if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
                    {
                        message_mimi_induce.transform.Find("message").GetComponent<Text>().text = mimi_message[0].message_ja;
                    }
                    else
                    {
                        message_mimi_induce.transform.Find("message").GetComponent<Text>().text = mimi_message[0].message_en;
                    }
                }
                message_mimi_induce.SetActive(true);
                // Setting the flag stops the prompt from being rebuilt every frame.
                counter_item_empty_flag = true;
            }
        }
    }

    /// <summary>
    /// Opens the item list for the tapped counter object and marks that counter state 3. Any other
    /// counter left in state 3 goes back to 1 or 2, and every other selection marker is hidden. The
    /// first call also hides the tutorial hint and the opening prompt.
    /// </summary>
    public void SelectCounter(GameObject obj)
    {
        // 先に選択されておきながら動かないカウンターのための処理
        if (!first_touch_flag)
        {
            tutorial_touch.SetActive(false);
            message_mimi_induce.SetActive(false);
            first_touch_flag = true;
        }

        // "Counter" has seven characters, so "Counter05" gives "05", which parses as 5.
        select_counter = int.Parse(obj.name.Substring(7));

        // 前回のセレクトを消す
        foreach (Transform counter in Counters.transform)
        {
            if (counter.name != obj.name)
            {
                counter.transform.Find("Select").gameObject.SetActive(false);
            }
        }

        for (int i_counter_id = 0; i_counter_id < maxcounter; i_counter_id++)
        {
            if (counter_data[i_counter_id].state == 3)
            {
                if (counter_data[i_counter_id].item_id == -1)
                {
                    counter_data[i_counter_id].state = 1;
                }
                else
                {
                    counter_data[i_counter_id].state = 2;
                }
            }
        }
        // Set after the loop above, so this counter stays the only one in state 3.
        counter_data[select_counter].state = 3;
        
        //選択したカウンターにセレクトをつける
        obj.transform.Find("Select").gameObject.SetActive(true);
        
        // ItemlistUpdate reads select_counter, so it runs only after the selection is stored.
        ItemlistUpdate();

        item_list_window.SetActive(true);

        au.PlayOneShot(button_push_sound);
    }

    public void ButtonItemDialogClosePush()
    {
        item_dialog.SetActive(false);
        // Only the dialog closes, so the counter stays selected and its list stays open.
        select_item_num = -1;

        au.PlayOneShot(button_cancel_sound);
    }

    /// <summary>
    /// Closes the item list, hides all selection markers, returns any state-3 counter to 1 or 2 and
    /// clears select_counter.
    /// </summary>
    public void ButtonItemlistClosePush()
    {
        // 前回のセレクトを消す
        foreach (Transform counter in Counters.transform)
        {
            counter.transform.Find("Select").gameObject.SetActive(false);
        }

        for (int i_counter_id = 0; i_counter_id < maxcounter; i_counter_id++)
        {
            if (counter_data[i_counter_id].state == 3)
            {
                if (counter_data[i_counter_id].item_id == -1)
                {
                    counter_data[i_counter_id].state = 1;
                }
                else
                {
                    counter_data[i_counter_id].state = 2;
                }
            }
        }

        item_list_window.SetActive(false);
        

        select_counter = -1;

        au.PlayOneShot(button_cancel_sound);
    }

    //返却リストのＯＫボタン
    public void ButtonItemOkPush()
    {
        // Closes the list of items sold while away.
        item_returnsleep_list_window.SetActive(false);

        au.PlayOneShot(button_push_sound);
    }

    /// <summary>
    /// Opens the purchase dialog for one more counter at the current level's counter_price.
    /// </summary>
    public void ButtonCounterPush()
    {
        extension_type = 0;
        extension_dialog.SetActive(true);
        // ExtensionButtonCheck reads extension_type, so it has to be set first.
        ExtensionButtonCheck();
        if(ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
        {
            extension_dialog.transform.Find("extension_message").gameObject.GetComponent<Text>().text = "商品カウンターを追加します";
        }
        else
        {
            extension_dialog.transform.Find("extension_message").gameObject.GetComponent<Text>().text = "Add a product counter.";
        }

        extension_dialog.transform.Find("extension_price").gameObject.GetComponent<Text>().text = extension_data[extension_lv].counter_price.ToString();

        au.PlayOneShot(button_push_sound);

        // The particle from the last counter purchase hides when the dialog opens.
        counter_particle.SetActive(false);
    }

    /// <summary>
    /// Opens the purchase dialog for the next floor level.
    /// </summary>
    public void ButtonExtensionPush()
    {
        extension_type = 1;
        extension_dialog.SetActive(true);
        ExtensionButtonCheck();
        if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
        {
            extension_dialog.transform.Find("extension_message").gameObject.GetComponent<Text>().text = "お店を増築します";
        }
        else
        {
            extension_dialog.transform.Find("extension_message").gameObject.GetComponent<Text>().text = "Build a store.";
        }
        // The price is the next level's floor_price. Update only turns button_extension on while
        // extension_lv is below 2, so lv+1 stays within the three rows.
        extension_dialog.transform.Find("extension_price").gameObject.GetComponent<Text>().text = extension_data[extension_lv+1].floor_price.ToString();

        au.PlayOneShot(button_push_sound);
    }

    public void ButtonExtensionDialogClosePush()
    {
        extension_dialog.SetActive(false);
        au.PlayOneShot(button_cancel_sound);
    }

    /// <summary>
    /// Carries out the purchase chosen by extension_type. Type 0 unlocks the lowest hidden counter
    /// within the level's cap. Type 1 moves to the next level, swapping the floor and customer
    /// objects, moving the camera, changing the music and clearing the selection. Both types save
    /// through ManagerScript.
    /// </summary>
    public void ButtonExtensionOKPush()
    {
        int max;

        if (extension_type == 0)
        {
            max = extension_data[extension_lv].max_counter_num;
            // Searches only up to the level cap. At level 0 (cap 6), slots 0 to 2 are already
            // shown, so the first purchase unlocks counter 3 for 500 coins.
            for (int i = 0; i < max; i++)
            {
                if (counter_data[i].state == 0)
                {
                    counter_data[i].state = 1;
                    ManagerScript.coin -= extension_data[extension_lv].counter_price;

                    extension_dialog.SetActive(false);

                    {
                        GameObject counter_obj = Counters.transform.Find("Counter" + i.ToString("00")).gameObject;
                        counter_obj.SetActive(true);
                        counter_num++;

                        counter_particle.transform.position = counter_obj.transform.position;
                        counter_particle.SetActive(true);
                    }
                    // Only one counter is unlocked per purchase.
                    break;
                }
            }
            extension_particle.SetActive(false);
            ManagerScript.extension_counter++;
            
            au.PlayOneShot(add_counter_sound); 

        }
        else
        {
            // The current level's floor objects are fetched before extension_lv rises, so they can
            // be hidden after the swap.
            GameObject floor = home_floor.transform.Find(extension_data[extension_lv].floor_obj_name+"_floor").gameObject;
            GameObject floor_customer = customer.transform.Find(extension_data[extension_lv].floor_obj_name).gameObject;
            
            extension_lv++;
            // After the increment, this charges the new level's floor_price, the same price
            // ExtensionButtonCheck compared with the coins.
            ManagerScript.coin -= extension_data[extension_lv].floor_price;
            ManagerScript.fame += extension_data[extension_lv].add_fame;
            // Fame is capped at maxfame after the level bonus is added.
            if (ManagerScript.fame > ManagerScript.maxfame)
            {
                ManagerScript.fame = ManagerScript.maxfame;
            }
            managerobject.GetComponent<ManagerScript>().fame_add_performance();
            
            GameObject next_floor = home_floor.transform.Find(extension_data[extension_lv].floor_obj_name+"_floor").gameObject;
            GameObject next_floor_customer = customer.transform.Find(extension_data[extension_lv].floor_obj_name).gameObject;

            // The camera position tweens over half a second, while the field of view changes at
            // once.
            iTween.MoveTo(maincamera.gameObject, iTween.Hash("position", extension_data[extension_lv].camera_pos, "time", 0.5F));
            maincamera.GetComponent<Camera>().fieldOfView = extension_data[extension_lv].field_of_view;

            floor.SetActive(false);
            floor_customer.SetActive(false);
            next_floor.SetActive(true);
            next_floor_customer.SetActive(true);

            extension_dialog.SetActive(false);

            extension_particle.SetActive(true);
            // The offset is relative to level 2's camera position. At level 2 the particle lands
            // at (-6, -6, -6). At level 1 it lands at (-6 + 49.78 - 48.81, -6, -6 + 49.78 - 50.75)
            // = (-5.03, -6, -6.97).
            extension_particle.transform.position = new Vector3(-6F, -6F, -6F) - new Vector3(-49.78F, 24.89F, -49.78F) + extension_data[extension_lv].camera_pos;

            au.PlayOneShot(extension_sound); 

            //サウンド
            au_bgm.clip = bgm[extension_lv];
            au_bgm.Play();

            //歌ステータス
            if (ManagerScript.room_item_data[5].state == 1)
            {
                if (ManagerScript.setting_music)
                {
                    ManagerScript.setting_music_song = extension_lv+1;
                }
                else
                {
                    ManagerScript.setting_music_song = 0;
                }
            }
            else
            {
                ManagerScript.setting_music_song = extension_lv+1;
            }

            button_put_all.SetActive(true);

            // ミミのメッセージ
            if (extension_lv == 1)
            {
                if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
                {
                    message_mimi_induce.transform.Find("message").GetComponent<Text>().text = mimi_message[2].message_ja;
                }
                else
                {
                    message_mimi_induce.transform.Find("message").GetComponent<Text>().text = mimi_message[2].message_en;
                }
                
                message_mimi_induce.SetActive(true);
                counter_item_empty_flag = true;
            }

            // Customers spawned for the old floor are removed.
            foreach (Transform n in customer_group.transform)
            {
                Destroy(n.gameObject);
            }

            foreach (Transform counter in Counters.transform)
            {
                counter.transform.Find("Select").gameObject.SetActive(false);
            }
            item_list_window.SetActive(false);
            item_put_all_list_window.SetActive(false);
            extension_dialog.SetActive(false);

            // The selected counter is restored, and then any other state-3 counter. Together these
            // leave no counter in state 3.
            if (select_counter != -1)
            {
                if (counter_data[select_counter].item_id == -1)
                {
                    counter_data[select_counter].state = 1;
                }
                else
                {
                    counter_data[select_counter].state = 2;
                }
            }

            for (int i_counter_id = 0; i_counter_id < maxcounter; i_counter_id++)
            {
                if (counter_data[i_counter_id].state == 3)
                {
                    if (counter_data[i_counter_id].item_id == -1)
                    {
                        counter_data[i_counter_id].state = 1;
                    }
                    else
                    {
                        counter_data[i_counter_id].state = 2;
                    }
                }
            }
            select_counter = -1;

            ManagerScript.extension_floor++;
        }

        au.PlayOneShot(button_push_sound);

        // Both data sets are saved after either kind of purchase.
        managerobject.GetComponent<ManagerScript>().DataSaveHomeScript();
        managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();
    }


    private void updateFieldOfViewValue(float newValue)
    {
        maincamera.GetComponent<Camera>().fieldOfView = newValue;
    }


    // 拡張のポップアップを開いたら実行
    public void ExtensionButtonCheck()
    {
        // Enables the dialog's OK button only when the coins cover the price for extension_type.
        // For example, 9999 coins against the 10000 floor price leaves it disabled.
        int price;
        if (extension_type == 0)
        {
            price = extension_data[extension_lv].counter_price;
        }
        else
        {
            price = extension_data[extension_lv+1].floor_price;
        }

        if (ManagerScript.coin >= price)
        {
            extension_dialog.transform.Find("button_extension_ok").GetComponent<Button>().interactable = true;
        }
        else
        {
            extension_dialog.transform.Find("button_extension_ok").GetComponent<Button>().interactable = false;
        }
    }



    /// <summary>
    /// Adds frame time to customertime. Once it passes customerinterval, it resets the timer and
    /// creates one customer from a random prefab under customer_group.
    /// </summary>
    public void CustomerAdd()
    {
        customertime += Time.deltaTime;

        if (customertime > customerinterval)
        {
            // Resetting to 0 drops the time past the interval, so the spacing is at least
            // customerinterval.
            customertime = 0;
            
            // The integer Random.Range excludes its upper bound, so the prefab is one of customer0
            // to customer6.
            GameObject customer = Instantiate(Resources.Load("Customer/customer" + UnityEngine.Random.Range(0, 7), typeof(GameObject))) as GameObject;
            customer.transform.parent = customer_group.transform;
            customer.name = "customer";
        }
    }

    /// <summary>
    /// On leaving the screen, it closes all lists and dialogs, returns any selected counter to 1 or
    /// 2, clears both selections, and stores "LastTime" for the next ReturnSleep. It then saves
    /// both data sets.
    /// </summary>
    private void OnDisable()
    {
        foreach (Transform counter in Counters.transform)
        {
            counter.transform.Find("Select").gameObject.SetActive(false);
        }

        item_list_window.SetActive(false);
        item_put_all_list_window.SetActive(false);
        extension_dialog.SetActive(false);

        if (select_counter != -1)
        {
            if (counter_data[select_counter].item_id == -1)
            {
                counter_data[select_counter].state = 1;
            }
            else
            {
                counter_data[select_counter].state = 2;
            }
        }

        for (int i_counter_id = 0; i_counter_id < maxcounter; i_counter_id++)
        {
            if (counter_data[i_counter_id].state == 3)
            {
                if (counter_data[i_counter_id].item_id == -1)
                {
                    counter_data[i_counter_id].state = 1;
                }
                else
                {
                    counter_data[i_counter_id].state = 2;
                }
            }
        }
        select_counter = -1;

        item_dialog.SetActive(false);
        select_item_num = -1;

        StopCoroutine(SaveIntervalLastTime());
        StopCoroutine(TodayLastTime());
        PlayerPrefs.SetString("LastTime", DateTime.Now.ToString());

        managerobject.GetComponent<ManagerScript>().DataSaveHomeScript();
        managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();

        order_message.SetActive(false);
    }

    /// <summary>
    /// Plays out sales for the time between outtime and intime. Each round of customerinterval
    /// seconds, every stocked counter may sell its item. Each sale adds coins, fame and statistics,
    /// empties the counter and plays a coin animation. Sold items are then shown in the away-sales
    /// window and "LastTime" is stored. It does nothing when outtime is later than intime.
    /// </summary>
    public void ReturnSleep(DateTime outtime, DateTime intime)
    {
        if (outtime > intime)
        {
            return;
        }

        TimeSpan time = intime - outtime;
        // Rounds are whole intervals, for example one hour at an interval of 4 seconds gives 3600
        // / 4 = 900.
        int rewardcount = (int)(time.TotalSeconds / customerinterval);
        
        // Counts stocked counters, since each can sell only once; the loop below stops when this
        // reaches 0.
        int item_num = 0;
        foreach (CounterData counter in counter_data)
        {
            if (counter.item_id != -1)
            {
                item_num++;
            }
        }

        // One day's worth of rounds is the most allowed. At an interval of 4 seconds that is 86400
        // / 4 = 21600.
        int rewardcount_limit = (int)(24d*60d*60d / customerinterval); //上限 毎秒お客さんが来て 買えるだけ買えても日付が変わればリセットされる
        if (rewardcount_limit < rewardcount)
        {
            rewardcount = rewardcount_limit;
        }

        int i_coincount=0;
        //売れた商品リスト
        List<int> sp_list = new List<int>();
        for (; rewardcount > 0 && item_num > 0; rewardcount--)
        {
            for (int i = 0; i < maxcounter; i++)
            {
                if (counter_data[i].item_id != -1)
                {
                    // Integer Random.Range excludes 50, so rnd is 10 to 49.
                    int rnd = UnityEngine.Random.Range(10, 50);
                    int item = counter_data[i].item_id;
                    Transform counter = Counters.transform.Find("Counter" + i.ToString("00")).gameObject.transform;

                    // Both draws are from 0 to 499, so the chance per counter per round is about
                    // rnd/500 × popularity/500. For example, rnd 30 and popularity 50 give 0.06 ×
                    // 0.1 = 0.006.
                    if (UnityEngine.Random.Range(0, 500) < rnd && UnityEngine.Random.Range(0, 500) < ManagerScript.item_data[item].popularity)
                    { //一つずつ処理
                        int past_fame = ManagerScript.fame;
                        ManagerScript.coin += ManagerScript.item_data[item].price;
                        ManagerScript.fame += ManagerScript.item_data[item].fame;
                        if (ManagerScript.fame > ManagerScript.maxfame)
                        {
                            ManagerScript.fame = ManagerScript.maxfame;
                        }
                        // The fame effect plays only when the sale actually changed fame, not when
                        // fame was already at the cap.
                        if (past_fame != ManagerScript.fame)
                        {
                            managerobject.GetComponent<ManagerScript>().fame_add_performance();
                        }

                        ManagerScript.item_total_sold_count++;
                        ManagerScript.item_absence_sold_count++;
                        ManagerScript.item_total_sold_coin += ManagerScript.item_data[item].price;

                        // データ記録変数
                        ManagerScript.item_data[item].total_sell_num++;
                        sp_list.Add(item);

                        //リセット時刻確認
                        if (ManagerScript.today_date.Date != DateTime.Now.Date)
                        {
                            ManagerScript.today_date = DateTime.Now.Date;
                            ManagerScript.today_coin = 0;
                            ManagerScript.today_num = 0;
                            
                        }
                        ManagerScript.today_coin += ManagerScript.item_data[item].price;
                        ManagerScript.today_num++;

                        managerobject.GetComponent<ManagerScript>().TodayDataUpdate();
                        

                        //破棄
                        GameObject counter_item_delete = counter.transform.Find("Item").transform.GetChild(0).gameObject;
                        Destroy(counter_item_delete); //オブジェクトの消去
                        counter_data[i].item_id = -1;
                        counter_data[i].state = 1;

                        GameObject coin = Instantiate(Resources.Load("Other/coin", typeof(GameObject))) as GameObject;
                        coin.transform.parent = counter.transform;
                        coin.name = "coin";
                        coin.transform.localPosition = new Vector3(0f, 1f, 0f);
                        // The coins rise and spin in turn, each starting 0.2 seconds after the one
                        // before. Each coin is destroyed once its own delayed animation ends.
                        iTween.MoveAdd(coin, iTween.Hash("y", 1.5f, "time", 1f, "isLocal", true, "delay", 0.2f * i_coincount));
                        iTween.RotateTo(coin, iTween.Hash("y", -1280, "time", 1f, "delay", 0.2f * i_coincount));
                        Destroy(coin, 1f + (0.2f * i_coincount));
                        // The coin sound uses the same delay as its animation.
                        StartCoroutine(ReturnSleepCoinSe(i_coincount));
                        i_coincount++;
                        item_num -= 1;
                    }
                }
            }
        }

        //リストに表示　返却商品リストに表示されればOK

        if (sp_list.Count > 0)
        {
            // The grid is cleared and refilled only when something sold, so a visit with no sales
            // leaves the window closed.
            int index = 0;
            // Old icons are removed before the new list is built.
            foreach (Transform n in item_returnsleep_list_window.transform.Find("item").transform)
            {
                Destroy(n.gameObject);
            }
            item_returnsleep_list_window.SetActive(true);
            foreach (int item in sp_list)
            {
                item_sprites = Resources.LoadAll<Sprite>("Texture/item");
                GameObject item_prefab = Instantiate(Resources.Load("Other/item", typeof(GameObject))) as GameObject;
                string item_name = ManagerScript.item_data[item].name;
                string item_spname = ManagerScript.item_data[item].spname;
                item_prefab.transform.SetParent(item_returnsleep_list_window.transform.Find("item").transform);
                item_prefab.name = item_name;
                item_prefab.GetComponent<Image>().sprite = Array.Find(item_sprites, sprite => sprite.name.Equals(item_spname));
                item_prefab.GetComponent<RectTransform>().localScale = new Vector3(1F, 1F, 1F);
                // Five icons per row, 100 apart. For example, index 7 lands at x -206 + 2×100 = -6
                // and y 160 - 1×100 = 60.
                item_prefab.GetComponent<RectTransform>().localPosition = new Vector3(-206 + (index % 5) * 100, 160 - (index / 5) * 100, 0f);
                index++;
            }
            PlayerPrefs.SetString("LastTime", DateTime.Now.ToString()); //-返却アイテムパネルを表示し終わってから、日付を変更する。
        }
    }

    /// <summary>
    /// Plays the coin sound after 0.2 seconds per earlier coin, in step with the coin animation
    /// delays.
    /// </summary>
    IEnumerator ReturnSleepCoinSe(int coin_anima_delay)
    {
        yield return new WaitForSeconds(0.2f * coin_anima_delay);

        au.PlayOneShot(coin_sound);
    }

    /// <summary>
    /// Runs a single time, three seconds after it starts, writing the current time as "LastTime".
    /// </summary>
    IEnumerator SaveIntervalLastTime()
    {
        yield return new WaitForSeconds(3f);
        PlayerPrefs.SetString("LastTime", DateTime.Now.ToString());
    }

    /// <summary>
    /// Waits a minute, then a single time zeroes the daily totals and refreshes them if the date
    /// has changed.
    /// </summary>
    IEnumerator TodayLastTime()
    {
        yield return new WaitForSeconds(60f);
        if (ManagerScript.today_date.Date != DateTime.Now.Date)
        {
            ManagerScript.today_date = DateTime.Now.Date;
            ManagerScript.today_coin = 0;
            ManagerScript.today_num = 0;
            managerobject.GetComponent<ManagerScript>().TodayDataUpdate();
        }
    }

    /// <summary>
    /// Saves both data sets, then writes "LastTime" so that the next OnEnable can work out the time
    /// away.
    /// </summary>
    private void OnApplicationQuit() // PCのWebGL動作のみ
    {

        //保存
        managerobject.GetComponent<ManagerScript>().DataSaveHomeScript();
        managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();

        // 離脱時間保存
        PlayerPrefs.SetString("LastTime", DateTime.Now.ToString());
    }

    /// <summary>
    /// Set while paused, so repeated pause or resume calls save, and run ReturnSleep, only once per
    /// pause.
    /// </summary>
    private bool pause_flag;

    /// <summary>
    /// On pause it saves both data sets and stores "LastTime". On resume it plays out the paused
    /// time through ReturnSleep and restarts the delayed "LastTime" write.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
// PCのWebGL動作では動かない
        if (pauseStatus && !pause_flag)
        {
            pause_flag = true;

            //保存
            managerobject.GetComponent<ManagerScript>().DataSaveHomeScript();
            managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();

            // 離脱時間保存
            PlayerPrefs.SetString("LastTime", DateTime.Now.ToString());
        }
        else if (!pauseStatus && pause_flag)
        {
            pause_flag = false;

            // 離脱時間保存
            if (PlayerPrefs.HasKey("LastTime"))
            {
                ReturnSleep(DateTime.Parse(PlayerPrefs.GetString("LastTime")), DateTime.Now);
                StartCoroutine(SaveIntervalLastTime());
            }
        }
    }

    // 冒険者呼んだ際のもどる処理
    public void ReturnRestart()
    {
        // 先に選択されておきながら動かないカウンターのための処理
        if (first_touch_flag)
        {
            // ReturnRestart rebuilds the screen from the static data. It shows or hides each
            // counter and recreates the item object on each stocked one. It then recounts
            // counter_num, updates the purchase buttons as Update does, snaps the camera and
            // activates the current level's floor. Last it refreshes the daily totals display. The
            // tutorial hint and prompt are hidden only if the first touch has already happened.
            tutorial_touch.SetActive(false);
            message_mimi_induce.SetActive(false);
        }


        counter_num = 0;
        foreach (CounterData counter in counter_data)
        {
            GameObject counter_obj = Counters.transform.Find("Counter" + counter.id.ToString("00")).gameObject;
            item_sprites = Resources.LoadAll<Sprite>("Texture/item");

            if (counter.state == 0)
            {
                counter_obj.SetActive(false);
            }
            else
            {
                counter_obj.SetActive(true);
                if (counter.item_id != -1)
                {
                    // The placement matches ItemSet, including the object name that later lookups
                    // match by.
                    GameObject item_prefab = Instantiate(Resources.Load("Other/counter_item", typeof(GameObject))) as GameObject;
                    item_prefab.transform.parent = counter_obj.transform.Find("Item").transform;
                    item_prefab.transform.localScale = new Vector3(1f, 1f, 1f);
                    item_prefab.transform.localPosition = new Vector3(0f, 2.8f, 0f);
                    item_prefab.gameObject.name = ManagerScript.item_data[counter.item_id].name;
                    item_prefab.transform.Find("item_sprite").GetComponent<SpriteRenderer>().sprite = Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[counter.item_id].spname));
                    item_prefab.transform.Find("item_sprite").transform.localPosition = new Vector3(0.8f, -0.1f + ManagerScript.item_data[counter.item_id].offset, 1.1f);
                }

                counter_num++;
            }
        }

        // Same button choice as Update, so the buttons are right before the next frame.
        if (button_extension_active)
        {
            if (counter_num < extension_data[extension_lv].max_counter_num)
            {
                button_counter.SetActive(true);
                button_extension.SetActive(false);
            }
            else
            {
                if (extension_lv >= 2)
                {
                    button_counter.SetActive(false);
                    button_extension.SetActive(false);
                    button_extension_active = false;
                }
                else
                {
                    button_counter.SetActive(false);
                    button_extension.SetActive(true);
                }
            }
        }

        if (extension_lv >= 1)
        {
            button_put_all.SetActive(true);
        }

        maincamera.transform.position = extension_data[extension_lv].camera_pos;
        maincamera.GetComponent<Camera>().fieldOfView = extension_data[extension_lv].field_of_view;
        // Only levels 1 and 2 swap floor objects. Each hides the lower floors and shows its own,
        // and level 0 leaves them as they are.
        if (extension_lv == 1)
        {
            GameObject floor = home_floor.transform.Find(extension_data[0].floor_obj_name+"_floor").gameObject;
            GameObject floor_customer = customer.transform.Find(extension_data[0].floor_obj_name).gameObject;
            floor.SetActive(false);
            floor_customer.SetActive(false);

            floor = home_floor.transform.Find(extension_data[1].floor_obj_name+"_floor").gameObject;
            floor_customer = customer.transform.Find(extension_data[1].floor_obj_name).gameObject;
            floor.SetActive(true);
            floor_customer.SetActive(true);
        }
        else if (extension_lv == 2)
        {
            GameObject floor = home_floor.transform.Find(extension_data[0].floor_obj_name+"_floor").gameObject;
            GameObject floor_customer = customer.transform.Find(extension_data[0].floor_obj_name).gameObject;
            floor.SetActive(false);
            floor_customer.SetActive(false);

            floor = home_floor.transform.Find(extension_data[1].floor_obj_name+"_floor").gameObject;
            floor_customer = customer.transform.Find(extension_data[1].floor_obj_name).gameObject;
            floor.SetActive(false);
            floor_customer.SetActive(false);

            floor = home_floor.transform.Find(extension_data[2].floor_obj_name+"_floor").gameObject;
            floor_customer = customer.transform.Find(extension_data[2].floor_obj_name).gameObject;
            floor.SetActive(true);
            floor_customer.SetActive(true);
        }

        managerobject.GetComponent<ManagerScript>().TodayDataUpdate();

        // Same visibility rule for the daily displays as in OnEnable.
        if (ManagerScript.room_item_data[2].state == 1 || ManagerScript.room_item_data[19].state == 1)
        {
            today_coin_obj.gameObject.SetActive(true);
        }
        else
        {
            today_coin_obj.gameObject.SetActive(false);
        }
        if (ManagerScript.room_item_data[19].state == 1)
        {
            today_num_obj.gameObject.SetActive(true);
        }
        else
        {
            today_num_obj.gameObject.SetActive(false);
        }
    }


}
