/*
 * Drives a crafting screen with two tabs built from the shared static ManagerScript.item_data: one
 * lists items whose recipe flag is set, the other lists items the player holds, both in the order
 * given by item_sort_list. Picking a recipe entry, or two held items in turn, fills a dialog with
 * the result, its two materials and before/after counts, and the plus, minus, min and max buttons
 * move make_num within the material stock and a 99 cap. Pressing create starts a one-second timer
 * that Update counts down while a coroutine cycles smoke sprites, and the frame it runs out Update
 * reveals the result with iTween animations. The complete button then changes the stock in
 * item_data, rebuilds both lists, clears combi_item and asks the manager object to save. A
 * select_item_num of -1 marks a pair that matches no recipe, which yields item 0 instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StudioScript : MonoBehaviour
{
	public Camera maincamera;
	/// <summary>
	/// Must carry a ManagerScript component; its trash_list is read when a pair is chosen and
	/// written after an item 0 craft, and its DataSaveManagerScript is called after every craft.
	/// </summary>
	public GameObject managerobject;

	/// <summary>
	/// Id of the item the open dialog would make, or -1 when no recipe uses the chosen pair. It is
	/// static, so its value is shared by all instances and kept while this object is disabled;
	/// OnDisable and the close button reset it.
	/// </summary>
	public static int select_item_num; // 選ばれたアイテムの番号

	// UI
	public GameObject recipe;
	public GameObject combi;

	public GameObject item_list_recipe;
	public GameObject item_list_combi;

	public GameObject item_dialog;
	public GameObject item_create_dialog;

	public GameObject item_name;
	public GameObject item_icon;
	public GameObject item_price_icon;
	public GameObject item_price;
	public GameObject item_popularity;

	public GameObject material_item_0;
	public GameObject material_item_1;
	public GameObject material_item_0_name;
	public GameObject material_item_1_name;

	public GameObject make_num_group;
	public GameObject button_minus;
	public GameObject button_plus;
	public GameObject button_min;
	public GameObject button_max;

	public GameObject material_0_before_num;
	public GameObject material_0_after_num;
	public GameObject material_1_before_num;
	public GameObject material_1_after_num;

	public GameObject item_before_after;
	public GameObject item_before_num;
	public GameObject item_after_num;
	public GameObject make_num_obj;

	public GameObject item_create_work;
	public GameObject item_create_completed;

	public GameObject over_button_frame;

	public GameObject button_recipe;
	public GameObject button_combi;

	public GameObject select_item;

	public GameObject button_create;
	public GameObject error_message;

	public GameObject smoke;

	public GameObject complete_item;
	public GameObject complete_item_name;

	public GameObject create_dialog_material_0;
	public GameObject create_dialog_material_1;

	public GameObject button_complete;

	public GameObject create_message;
	public GameObject paperparticle;

	public GameObject new_badge;
	public GameObject create_num_text;

	//playerオブジェクトの取得
  	public GameObject playerobj;

	//materialの変数
 	public Material normal;
	public Material glad;

	//作成完了してからの時間
	public float glad_time;

	// アイテムリストの登録タブの数
	public int item_list_window_num;

	/// <summary>
	/// Number of items to make in one craft. Each dialog opening sets it to 1, and
	/// ButtonCompletePush takes make_num of each material and adds make_num to the result.
	/// </summary>
	public int make_num;

	/// <summary>
	/// Filled in OnEnable; entries are found by sprite name with Array.Find, which returns null
	/// when no name matches.
	/// </summary>
	private Sprite[] item_sprites;
	private Sprite[] uitex_sprites;

	// 0:create　1:combi
	public int studio_state;
	/// <summary>
	/// Two material ids, with -1 marking an empty slot. In the combi tab the first click fills slot
	/// 0 and a second, different click fills slot 1. In the recipe tab both are copied from the
	/// chosen recipe, so the make-count buttons always read stock from here.
	/// </summary>
	public int[] combi_item;

	// createボタン押せるかのフラグ
	public bool create_flag;

	// create中のタイマー
	public float create_time;

	// スモークアニメのID
	public int smoke_anima_id;
	/// <summary>
	/// SmokeAnima indexes this array with ids 0 to 3, so it needs at least four sprites.
	/// </summary>
	public Sprite[] smoke_sp;

	//サウンド関係
	private bool button_push_sound_flag;
	public AudioSource au;
	public AudioClip completed_sound;
	public AudioClip failed_sound;
	public AudioClip smoke_sound;
	public AudioClip button_push_sound;
	public AudioClip button_cancel_sound;
	public AudioClip button_plus_sound;

	/// <summary>
	/// Runs each time the object is activated: it reloads sprites, rebuilds both lists from the
	/// current data, returns to the recipe tab and copies the camera pose stored on ManagerScript.
	/// </summary>
	private void OnEnable()
	{
		// アイテムの画像読み込み
		item_sprites = Resources.LoadAll<Sprite>("Texture/item");
		uitex_sprites = Resources.LoadAll<Sprite>("Texture/ui");
		// Must follow the sprite loads, because the list builder looks up each entry's icon in
		// item_sprites.
		ItemlistUpdate();

		// Cleared so the ButtonRecipePush call below plays no click sound; that call sets the flag
		// back to true, so later tab presses do play it.
		button_push_sound_flag = false;
		ButtonRecipePush();
		studio_state = (int)StudioState.Recipe;

		create_flag = false;
		item_list_recipe.SetActive(true);
		item_list_combi.SetActive(false);
		error_message.SetActive(false);
		paperparticle.SetActive(false);

		// カメラの位置調整
		maincamera.transform.position = ManagerScript.camera_pos;
		maincamera.GetComponent<Camera>().fieldOfView = ManagerScript.camera_field_of_view;
	}

	// Use this for initialization
	void Start()
	{
		// On the first activation Unity calls Start after OnEnable, so these slots are cleared a
		// second time.
		combi_item[0] = -1;
		combi_item[1] = -1;

		item_list_window_num = 0;
	}

	// Update is called once per frame
	void Update()
	{
		//作成終了してからの時間測定
		if (create_time > 0)
		{
			// create_time is set to 1 by ButtonCreatePush. The reveal below runs only on the frame
			// the value crosses zero, because on later frames the outer create_time > 0 test
			// fails.
			create_time -= Time.deltaTime;
			if (create_time <= 0)
			{
				// ButtonCreatePush left the scale at 0, so this grows the item to full size over
				// 0.5 s with the easeOutBack overshoot.
				complete_item.SetActive(true);
				iTween.ScaleTo(complete_item,
					iTween.Hash("x", 1, "y", 1,
						"easetype", iTween.EaseType.easeOutBack,
						"time", 0.5f));

				complete_item_name.SetActive(true);
				iTween.ScaleTo(complete_item_name,
					iTween.Hash("x", 1, "y", 1,
						"easetype", iTween.EaseType.easeOutBack,
						"time", 0.5f));

				button_complete.SetActive(true);

				create_dialog_material_0.SetActive(false);
				create_dialog_material_1.SetActive(false);

				smoke.SetActive(false);

				create_message.SetActive(true);

				// The count label appears only for batches above one. It pops in 0.5 s after the
				// item, e.g. "x 3".
				if (make_num > 1)
				{
					create_num_text.GetComponent<Text>().text = "x " + make_num.ToString();
					create_num_text.SetActive(true);
					create_num_text.transform.localScale = new Vector3(0, 0, 0);
					iTween.ScaleTo(create_num_text,
						iTween.Hash("x", 1, "y", 1,
							"easetype", iTween.EaseType.easeOutBack,
							"time", 0.5f,
							"delay", 0.5f));
				}
				else
				{
					create_num_text.SetActive(false);
				}

				// A value of -1 takes the failure branch. On success the message is reset upright
				// at y 237, rises to 380 in 0.25 s, then drops to 280 after a 0.25 s delay, which
				// gives a short hop.
				if (select_item_num != -1)
				{
					create_message.transform.localRotation = Quaternion.identity;
					create_message.transform.localPosition = new Vector3(0, 237, 0);
					iTween.MoveTo(create_message,
						iTween.Hash("y", 380,
							"easetype", iTween.EaseType.easeOutQuad,
							"time", 0.25f,
							"isLocal", true));
					iTween.MoveTo(create_message,
						iTween.Hash("y", 280,
							"easetype", iTween.EaseType.easeInQuad,
							"time", 0.25f,
							"delay", 0.25f,
							"isLocal", true));

					au.PlayOneShot(completed_sound);

					paperparticle.SetActive(true);

					//プレイヤーの表情を変える
					playerobj.GetComponent<SkinnedMeshRenderer>().material = glad;
					// The glad material stays on for one second of frames; the glad_time block
					// below puts the normal material back.
					glad_time = 1;

					// 初レシピなら
					if (!ManagerScript.item_data[select_item_num].recipe)
					{
						new_badge.SetActive(true);
						new_badge.transform.localScale = new Vector3(0, 0, 0);
						iTween.ScaleTo(new_badge,
							iTween.Hash("x", 1, "y", 1,
								"easetype", iTween.EaseType.easeOutBack,
								"time", 0.5f,
								"delay", 0.5f));
					}
				}
				else
				{
					// On failure the message falls from y 1024 to 280 with a bounce over 0.5 s,
					// then tilts 15 degrees on z starting 0.75 s in.
					create_message.transform.localPosition = new Vector3(0, 1024, 0);

					iTween.MoveTo(create_message,
						iTween.Hash("y", 280,
							"easetype", iTween.EaseType.easeOutBounce,
							"time", 0.5f,
							"isLocal", true));
					iTween.RotateTo(create_message,
						iTween.Hash("z", 15,
							"time", 0.2f,
							"delay", 0.7f + 0.05f,
							"isLocal", true));

					au.PlayOneShot(failed_sound);
				}
			}
		}

		//表情を元に戻す時間
		if (glad_time > 0)
		{
			// Set to 0 once it runs out, so the material is reset a single time until a later
			// success sets glad_time again.
			glad_time -= Time.deltaTime;
			if (glad_time <= 0)
			{
				playerobj.GetComponent<SkinnedMeshRenderer>().material = normal;
				glad_time = 0;
			}
		}
	}
	//アイテムリストを表示タブ状態で分けて更新
	public void ItemlistUpdate()
	{
		// Rebuilds both tab lists. Call it after any change to item counts or recipe flags so the
		// tabs show current data.
		ItemlistUpdateDetails((int)StudioState.Recipe);
		ItemlistUpdateDetails((int)StudioState.Combi);
	}
	//アイテムリストを表示タブ状態で分けて更新(個別)
	public void ItemlistUpdateDetails(int state)
	{
		// リストを初期化
		GameObject list = (state == (int)StudioState.Recipe ? item_list_recipe : item_list_combi);
		// Removes every child except the selection marker named "select_item", which is kept so
		// ItemSelectCombi can move it. Destroy takes effect at the end of the frame, so the old
		// entries are gone before the next frame draws.
		if (list.transform.childCount > 0)
		{
			// childObjectのリストを作成
			var childObjectList = new List<GameObject>();
			foreach (Transform n in list.transform)
			{
				// select_item以外をchildObject.Addで追加
				if (n.name != "select_item")
				{
					childObjectList.Add(n.gameObject);
				}
			}

			// 対象のchildObjectを削除
			childObjectList.ForEach(childObject => Destroy(childObject));
		}
		// The matching entries are counted before any are placed, because the row count sets both
		// the vertical centring of entries and the content height.
		item_list_window_num = 0;

		// 個数カウント
		foreach (var itemdata in ManagerScript.item_data)
		{
			// レシピ
			if ((state == (int)StudioState.Recipe && itemdata.recipe == true) ||
				(state == (int)StudioState.Combi && itemdata.num > 0))
			{
				item_list_window_num++;
			}
		}

		// アイテムリスト作成
		int n_x = 0;	// X軸
		bool material_check = true;
		// Walks item_sort_list rather than item_data directly, so display order follows that list
		// while the filter is the same one used in the count above.
		for (int i = 0; i < ManagerScript.maxitem; i++)
		{
			var itemdata = ManagerScript.item_data[ManagerScript.item_sort_list[i].item_id];

			// レシピ
			if ((state == (int)StudioState.Recipe && itemdata.recipe == true) ||
				(state == (int)StudioState.Combi && itemdata.num > 0))
			{
				// アイテムリスト
				GameObject item_list_obj = Instantiate(Resources.Load("Other/item", typeof(GameObject))) as GameObject;
				// SetParent keeps the world transform by default, which can alter local scale, so
				// the scale is put back to 1 afterwards.
				item_list_obj.transform.SetParent(list.transform);
				item_list_obj.name = itemdata.name;
				item_list_obj.GetComponent<Image>().sprite = System.Array.Find(item_sprites, sprite => sprite.name.Equals(itemdata.spname));
				item_list_obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

				// 位置確定
				item_list_obj.GetComponent<RectTransform>().anchoredPosition = new Vector2(-210 + (n_x % 5) * 100, (item_list_window_num / 5 * 130) / 2 - (n_x / 5) * 130 + 16);

				if (state == (int)StudioState.Recipe)
				{// レシピ
					// itemdata is declared inside the loop body, so each lambda captures its own
					// entry and the button reports the right id.
					item_list_obj.AddComponent<Button>().onClick.AddListener(() => ItemSelectRecipe(itemdata.id, itemdata.name));
					// Reset for each recipe entry; in the combi tab the flag is never cleared, so
					// names there always get full opacity.
					material_check = true;
					if (ManagerScript.item_data[ManagerScript.item_data[itemdata.id].material0].num <= 0)
					{
						material_check = false;
					}
					if (ManagerScript.item_data[ManagerScript.item_data[itemdata.id].material1].num <= 0)
					{
						material_check = false;
					}
					if (material_check == false)
					{
						// An entry is dimmed when either material count is 0 or less. Its button
						// still works, and ItemSelectRecipe then shows the shortage message.
						item_list_obj.GetComponent<Image>().color = new Color32(51, 51, 51, 51);
					}
				}
				else
				{// 組み合わせ
					// Captures the entry's world position when the list is built; ItemSelectCombi
					// places the selection marker there.
					item_list_obj.AddComponent<Button>().onClick.AddListener(() => ItemSelectCombi(itemdata.id, itemdata.name, item_list_obj.gameObject.transform.position));
				}

				// アイテム個数
				if (itemdata.num > 1 && state == (int)StudioState.Combi)
				{
					GameObject num_frame = Instantiate(Resources.Load("Other/num_frame", typeof(GameObject))) as GameObject;
					num_frame.name = "num_frame";
					num_frame.transform.SetParent(item_list_obj.transform);
					num_frame.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
					num_frame.GetComponent<RectTransform>().localPosition = new Vector3(24, -24, 0);
					num_frame.transform.Find("num").GetComponent<Text>().text = itemdata.num.ToString();
				}

				// アイテム名
				GameObject item_name = Instantiate(Resources.Load("Other/item_name", typeof(GameObject))) as GameObject;
				item_name.name = "item_name";
				item_name.transform.SetParent(item_list_obj.transform);
				item_name.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
				item_name.GetComponent<RectTransform>().localPosition = new Vector3(0, -54, 0);
				if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
				{// 日本語
					item_name.GetComponent<Text>().text = itemdata.name_jp.ToString();
				}
				else
				{// 英語
					item_name.GetComponent<Text>().text = itemdata.name_en.ToString();
				}
				// Names are drawn at half alpha only for recipe entries whose materials are short,
				// matching the dimmed icon.
				if (state == (int)StudioState.Recipe && material_check == false)
				{// レシピ
					item_name.GetComponent<Text>().color = new Color32(85, 57, 45, 128);
				}
				else
				{// 組み合わせ
					item_name.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
				}

				n_x++;
			}
		}

		//アイテムリストのサイズ更新
		list.GetComponent<RectTransform>().sizeDelta =
			new Vector2(0, (item_list_window_num / 5 * 130) + 110);
	}


	// レシピからアイテム選択
	private void ItemSelectRecipe(int num, string name)
	{
		if (item_dialog.activeSelf == true)
		{
			return;
		}

		select_item_num = num;
		item_dialog.SetActive(true);

		if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
		{//日本語
			item_name.GetComponent<Text>().text = ManagerScript.item_data[num].name_jp;
		}
		else
		{//英語
			item_name.GetComponent<Text>().text = ManagerScript.item_data[num].name_en;
		}

		item_icon.GetComponent<Image>().sprite = System.Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[num].spname));
		item_price_icon.SetActive(true);
		item_price.SetActive(true);
		item_price.GetComponent<Text>().text = ManagerScript.item_data[num].price.ToString();

		//人気度
		item_popularity.SetActive(true);
		// All stars are hidden first and then star0 to star4 are turned on at thresholds 0, 10,
		// 30, 50 and 70. A popularity of 35 shows three stars; a negative value shows none.
		foreach (Transform c in item_popularity.transform)
		{
			c.gameObject.SetActive(false);
		}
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

		// 材料セット
		int[] material = new int[2];
		material[0] = ManagerScript.item_data[num].material0;
		material[1] = ManagerScript.item_data[num].material1;
		// The materials are copied into combi_item so the make-count buttons and the stock
		// readouts use the same ids in both tabs.
		combi_item[0] = material[0];
		combi_item[1] = material[1];
		material_item_0.GetComponent<Image>().sprite = System.Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[material[0]].spname));
		material_item_1.GetComponent<Image>().sprite = System.Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[material[1]].spname));
		if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
		{//日本語
			material_item_0_name.GetComponent<Text>().text = ManagerScript.item_data[material[0]].name_jp;
			material_item_1_name.GetComponent<Text>().text = ManagerScript.item_data[material[1]].name_jp;
		}
		else
		{//英語
			material_item_0_name.GetComponent<Text>().text = ManagerScript.item_data[material[0]].name_en;
			material_item_1_name.GetComponent<Text>().text = ManagerScript.item_data[material[1]].name_en;
		}

		// 作るボタン非表示
		create_flag = true;
		// create_flag starts true and each failed check clears it. Every check overwrites the
		// error text, so when several fail the last one wins: an item at 99 with a missing
		// material shows the shortage text.
		if (ManagerScript.item_data[num].num >= 99)
		{
			create_flag = false;
			if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
			{//日本語
				error_message.GetComponent<Text>().text = "アイテム最大数は99です";
			}
			else
			{//英語
				error_message.GetComponent<Text>().text = "The maximum number is 99";
			}
		}
		// 材料の数は足りているか
		if (ManagerScript.item_data[material[0]].num <= 0)
		{
			create_flag = false;
			material_item_0.GetComponent<Image>().color = new Color32(51, 51, 51, 51);
			if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
			{//日本語
				error_message.GetComponent<Text>().text = "材料が足りません";
			}
			else
			{//英語
				error_message.GetComponent<Text>().text = "Material shortage";
			}
		}
		else
		{
			material_item_0.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
		}
		if (ManagerScript.item_data[material[1]].num <= 0)
		{
			create_flag = false;
			material_item_1.GetComponent<Image>().color = new Color32(51, 51, 51, 51);
			if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
			{//日本語
				error_message.GetComponent<Text>().text = "材料が足りません";
			}
			else
			{//英語
				error_message.GetComponent<Text>().text = "Material shortage";
			}
		}
		else
		{
			material_item_1.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
		}
		if (create_flag == true)
		{
			button_create.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			item_before_after.SetActive(true);
			error_message.SetActive(false);
			make_num_group.SetActive(true);
			int[] item_num = new int[2];
			item_num[0] = ManagerScript.item_data[material[0]].num;
			item_num[1] = ManagerScript.item_data[material[1]].num;

			// Min and max appear only when both materials have more than 2 in stock and
			// room_item_data[3] is in the Open state.
			if (item_num[0] > 2 && item_num[1] > 2 && ManagerScript.room_item_data[3].state == (int)RoomState.Open)
			{//スピードアップ解放
				button_min.SetActive(true);
				button_max.SetActive(true);
			}
			else
			{
				button_min.SetActive(false);
				button_max.SetActive(false);
			}

			// 作成数
			make_num = 1;

			material_0_before_num.GetComponent<Text>().text = item_num[0].ToString();
			item_num[0] -= make_num;
			material_0_after_num.GetComponent<Text>().text = item_num[0].ToString();
			material_1_before_num.GetComponent<Text>().text = item_num[1].ToString();
			item_num[1] -= make_num;
			material_1_after_num.GetComponent<Text>().text = item_num[1].ToString();

			make_num_obj.GetComponent<Text>().text = make_num.ToString();

			//作成数の＋－ボタン調整
			if (item_num[0] > 0 && item_num[1] > 0 && ManagerScript.item_data[select_item_num].num + make_num < 99)
			{
				button_plus.GetComponent<Button>().interactable = true;
				button_max.GetComponent<Button>().interactable = true;
			}
			else
			{
				button_plus.GetComponent<Button>().interactable = false;
				button_max.GetComponent<Button>().interactable = false;
			}
			button_minus.GetComponent<Button>().interactable = false;
			button_min.GetComponent<Button>().interactable = false;

			// アイテム所有数
			item_before_num.GetComponent<Text>().text = ManagerScript.item_data[select_item_num].num.ToString();
			item_after_num.GetComponent<Text>().text = (ManagerScript.item_data[select_item_num].num + make_num).ToString();
			// The after count turns red (238, 57, 45) at 99 or more and is brown otherwise; the
			// material rows below use the same colours when their after value reaches 0 or less.
			if (ManagerScript.item_data[select_item_num].num + make_num >= 99)
			{
				item_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
			}
			else
			{
				item_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
			}
			if (item_num[0] <= 0)
			{
				material_0_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
			}
			else
			{
				material_0_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
			}
			if (item_num[1] <= 0)
			{
				material_1_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
			}
			else
			{
				material_1_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
			}
		}
		else
		{
			// When creation is blocked, the create button is faded to alpha 48, the error text is
			// shown and the count controls are hidden.
			button_create.GetComponent<Image>().color = new Color32(255, 255, 255, 48);
			error_message.SetActive(true);
			make_num_group.SetActive(false);
			item_before_after.SetActive(false);
		}

		au.PlayOneShot(button_push_sound);
	}
	// 組み合わせからアイテム選択
	private void ItemSelectCombi(int num, string name, Vector3 pos)
	{
		if (item_dialog.activeSelf == true)
		{
			return;
		}

		error_message.SetActive(false);
		button_create.GetComponent<Image>().color = new Color32(255, 255, 255, 255);

		if (combi_item[0] == -1)
		{// 1番目未選択
			combi_item[0] = num;
			select_item.SetActive(true);
			select_item.transform.position = pos;
		}
		else if (combi_item[0] == num && combi_item[1] == -1)
		{// 1番目選択
			combi_item[0] = -1;
			select_item.SetActive(false);
		}
		else if (combi_item[1] == -1 && combi_item[0] != num)
		{// 2番目の選択
			create_flag = true;
			combi_item[1] = num;

			item_dialog.SetActive(true);
			int compnum = -1;
			// Searches every item for one whose two materials match the pair in either order. If
			// several match, the last one in item_data wins.
			foreach (var itemdata in ManagerScript.item_data)
			{// 2つの素材から作られるレシピ
				if ((itemdata.material0 == combi_item[0] && itemdata.material1 == combi_item[1])
					|| (itemdata.material1 == combi_item[0] && itemdata.material0 == combi_item[1]))
				{
					compnum = itemdata.id;
				}
			}

			// Stored before the recipe-flag test. A valid pair whose recipe is not yet known
			// therefore shows "???" but still makes that item when crafted.
			select_item_num = compnum;
			if (compnum != -1 && ManagerScript.item_data[compnum].recipe == true)
			{
				if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
				{//日本語
					item_name.GetComponent<Text>().text = ManagerScript.item_data[compnum].name_jp;
				}
				else
				{//英語
					item_name.GetComponent<Text>().text = ManagerScript.item_data[compnum].name_en;
				}

				item_icon.GetComponent<Image>().sprite = System.Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[compnum].spname));
				item_price_icon.SetActive(true);
				item_price.SetActive(true);
				item_price.GetComponent<Text>().text = ManagerScript.item_data[compnum].price.ToString();

				//人気度
				item_popularity.SetActive(true);
				foreach (Transform c in item_popularity.transform)
				{
					c.gameObject.SetActive(false);
				}
				if (ManagerScript.item_data[compnum].popularity >= 0)
				{
					item_dialog.transform.Find("item_popularity").transform.Find("star0").gameObject.SetActive(true);
				}
				if (ManagerScript.item_data[compnum].popularity >= 10)
				{
					item_dialog.transform.Find("item_popularity").transform.Find("star1").gameObject.SetActive(true);
				}
				if (ManagerScript.item_data[compnum].popularity >= 30)
				{
					item_dialog.transform.Find("item_popularity").transform.Find("star2").gameObject.SetActive(true);
				}
				if (ManagerScript.item_data[compnum].popularity >= 50)
				{
					item_dialog.transform.Find("item_popularity").transform.Find("star3").gameObject.SetActive(true);
				}
				if (ManagerScript.item_data[compnum].popularity >= 70)
				{
					item_dialog.transform.Find("item_popularity").transform.Find("star4").gameObject.SetActive(true);
				}

				if (ManagerScript.item_data[compnum].num >= 99)
				{
					create_flag = false;
					if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
					{//日本語
						error_message.GetComponent<Text>().text = "アイテム最大数は99です";
					}
					else
					{//英語
						error_message.GetComponent<Text>().text = "The maximum number is 99";
					}
					error_message.SetActive(true);
					make_num_group.SetActive(false);
				}
				else
				{
					error_message.SetActive(false);
					item_before_after.SetActive(true);
				}
			}
			else if (managerobject.GetComponent<ManagerScript>().trash_list.exists(combi_item[0], combi_item[1]) == true)
			{// ゴミ判定
				if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
				{//日本語
					item_name.GetComponent<Text>().text = ManagerScript.item_data[0].name_jp;
				}
				else
				{//英語
					item_name.GetComponent<Text>().text = ManagerScript.item_data[0].name_en;
				}

				item_icon.GetComponent<Image>().sprite = System.Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[0].spname));
				item_price_icon.SetActive(true);
				item_price.SetActive(true);
				item_price.GetComponent<Text>().text = ManagerScript.item_data[0].price.ToString();
				item_popularity.SetActive(false);
				item_before_after.SetActive(false);
			}
			else
			{// ？？？
				item_name.GetComponent<Text>().text = "???";
				item_icon.GetComponent<Image>().sprite = System.Array.Find(uitex_sprites, sprite => sprite.name.Equals("ui_item_question"));
				item_price_icon.SetActive(false);
				item_price.SetActive(false);
				item_popularity.SetActive(false);
				item_before_after.SetActive(false);
			}

			// 作成数セット
			if (error_message.activeInHierarchy == false)
			{
				int[] item_num = new int[2];
				item_num[0] = ManagerScript.item_data[combi_item[0]].num;
				item_num[1] = ManagerScript.item_data[combi_item[1]].num;
				if (item_num[0] > 2 && item_num[1] > 2 && ManagerScript.room_item_data[3].state == (int)RoomState.Open)
				{//スピードアップ解放
					button_min.SetActive(true);
					button_max.SetActive(true);
				}
				else
				{
					button_min.SetActive(false);
					button_max.SetActive(false);
				}

				// 作成数
				make_num = 1;

				material_0_before_num.GetComponent<Text>().text = item_num[0].ToString();
				item_num[0] -= make_num;
				material_0_after_num.GetComponent<Text>().text = item_num[0].ToString();
				material_1_before_num.GetComponent<Text>().text = item_num[1].ToString();
				item_num[1] -= make_num;
				material_1_after_num.GetComponent<Text>().text = item_num[1].ToString();

				make_num_obj.GetComponent<Text>().text = make_num.ToString();

				//作成数の＋－ボタン調整
				if (item_num[0] > 0 && item_num[1] > 0 &&
					(select_item_num == -1 ||
						(select_item_num != -1 && ManagerScript.item_data[select_item_num].num + make_num < 99)))
				{
					button_plus.GetComponent<Button>().interactable = true;
					button_max.GetComponent<Button>().interactable = true;
				}
				else
				{
					button_plus.GetComponent<Button>().interactable = false;
					button_max.GetComponent<Button>().interactable = false;
				}
				button_minus.GetComponent<Button>().interactable = false;
				button_min.GetComponent<Button>().interactable = false;

				// アイテム所有数
				if (select_item_num != -1)
				{
					item_before_num.GetComponent<Text>().text = ManagerScript.item_data[select_item_num].num.ToString();
					item_after_num.GetComponent<Text>().text = (ManagerScript.item_data[select_item_num].num + make_num).ToString();
					if (ManagerScript.item_data[select_item_num].num + make_num >= 99)
					{
						item_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
					}
					else
					{
						item_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
					}
				}
				if (item_num[0] <= 0)
				{
					material_0_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
				}
				else
				{
					material_0_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
				}
				if (item_num[1] <= 0)
				{
					material_1_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
				}
				else
				{
					material_1_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
				}

				make_num_group.SetActive(true);
			}

			// 材料反映
			material_item_0.GetComponent<Image>().sprite = System.Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[combi_item[0]].spname));
			material_item_1.GetComponent<Image>().sprite = System.Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[combi_item[1]].spname));
			// Material icons are reset to full colour here, because held items always have stock,
			// unlike the recipe path which dims missing ones.
			material_item_0.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			material_item_1.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
			{//日本語
				material_item_0_name.GetComponent<Text>().text = ManagerScript.item_data[combi_item[0]].name_jp;
				material_item_1_name.GetComponent<Text>().text = ManagerScript.item_data[combi_item[1]].name_jp;
			}
			else
			{//英語
				material_item_0_name.GetComponent<Text>().text = ManagerScript.item_data[combi_item[0]].name_en;
				material_item_1_name.GetComponent<Text>().text = ManagerScript.item_data[combi_item[1]].name_en;
			}

			item_dialog.SetActive(true);

			button_create.SetActive(true);
			if (create_flag == true)
			{
				button_create.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
				error_message.SetActive(false);
			}
			else
			{
				button_create.GetComponent<Image>().color = new Color32(255, 255, 255, 48);
				error_message.SetActive(true);
				item_before_after.SetActive(false);
			}
		}

		au.PlayOneShot(button_push_sound);
	}

	///
	/// メインの処理
	///
	public void ButtonMakeNumMinus()
	{
		// The guard keeps make_num at 1 or more. The before and after values are recomputed from
		// current stock rather than adjusted step by step.
		if (make_num > 1)
		{
			make_num--;
			make_num_obj.GetComponent<Text>().text = make_num.ToString();

			int[] item_num = new int[2];
			item_num[0] = ManagerScript.item_data[combi_item[0]].num;
			material_0_before_num.GetComponent<Text>().text = item_num[0].ToString();
			item_num[0] -= make_num;
			material_0_after_num.GetComponent<Text>().text = item_num[0].ToString();
			item_num[1] = ManagerScript.item_data[combi_item[1]].num;
			material_1_before_num.GetComponent<Text>().text = item_num[1].ToString();
			item_num[1] -= make_num;
			material_1_after_num.GetComponent<Text>().text = item_num[1].ToString();

			make_num_obj.GetComponent<Text>().text = make_num.ToString();

			// アイテム所有数
			if (select_item_num != -1)
			{
				item_before_num.GetComponent<Text>().text = ManagerScript.item_data[select_item_num].num.ToString();
				item_after_num.GetComponent<Text>().text = (ManagerScript.item_data[select_item_num].num + make_num).ToString();
				if (ManagerScript.item_data[select_item_num].num + make_num >= 99)
				{
					item_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
				}
				else
				{
					item_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
				}
			}

			//作成数の＋－ボタン調整
			if (make_num <= 1)
			{
				button_minus.GetComponent<Button>().interactable = false;
				button_min.GetComponent<Button>().interactable = false;
			}
			// Lowering the count always leaves room for one more, so plus and max are re-enabled
			// without a check.
			button_plus.GetComponent<Button>().interactable = true;
			button_max.GetComponent<Button>().interactable = true;
			if (item_num[0] <= 0)
			{
				material_0_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
			}
			else
			{
				material_0_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
			}
			if (item_num[1] <= 0)
			{
				material_1_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
			}
			else
			{
				material_1_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
			}

			au.PlayOneShot(button_plus_sound);
		}
	}
	public void ButtonMakeNumPlus()
	{
		// Increments without a bound of its own. The interactable test at the end disables plus
		// and max once a material would reach 0 after the craft or the result would reach 99.
		make_num++;
		make_num_obj.GetComponent<Text>().text = make_num.ToString();

		int[] item_num = new int[2];
		item_num[0] = ManagerScript.item_data[combi_item[0]].num;
		material_0_before_num.GetComponent<Text>().text = item_num[0].ToString();
		item_num[0] -= make_num;
		material_0_after_num.GetComponent<Text>().text = item_num[0].ToString();
		item_num[1] = ManagerScript.item_data[combi_item[1]].num;
		material_1_before_num.GetComponent<Text>().text = item_num[1].ToString();
		item_num[1] -= make_num;
		material_1_after_num.GetComponent<Text>().text = item_num[1].ToString();

		make_num_obj.GetComponent<Text>().text = make_num.ToString();

		// アイテム所有数
		if (select_item_num != -1)
		{
			item_before_num.GetComponent<Text>().text = ManagerScript.item_data[select_item_num].num.ToString();
			item_after_num.GetComponent<Text>().text = (ManagerScript.item_data[select_item_num].num + make_num).ToString();
			if (ManagerScript.item_data[select_item_num].num + make_num >= 99)
			{
				item_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
			}
			else
			{
				item_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
			}
		}

		//作成数の＋－ボタン調整
		button_minus.GetComponent<Button>().interactable = true;
		button_min.GetComponent<Button>().interactable = true;
		if (item_num[0] > 0 && item_num[1] > 0 &&
			(select_item_num == -1 ||
				(select_item_num != -1 && ManagerScript.item_data[select_item_num].num + make_num < 99)))
		{
			button_plus.GetComponent<Button>().interactable = true;
			button_max.GetComponent<Button>().interactable = true;
		}
		else
		{
			button_plus.GetComponent<Button>().interactable = false;
			button_max.GetComponent<Button>().interactable = false;
		}
		if (item_num[0] <= 0)
		{
			material_0_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
		}
		else
		{
			material_0_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
		}
		if (item_num[1] <= 0)
		{
			material_1_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
		}
		else
		{
			material_1_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
		}

		au.PlayOneShot(button_plus_sound);
	}

	public void ButtonMakeNumMin()
	{
		// Returns the count to 1 and refreshes the same readouts as a minus step; it does nothing
		// when the count is already 1.
		if (make_num > 1)
		{
			make_num = 1;
			make_num_obj.GetComponent<Text>().text = make_num.ToString();

			int[] item_num = new int[2];
			item_num[0] = ManagerScript.item_data[combi_item[0]].num;
			material_0_before_num.GetComponent<Text>().text = item_num[0].ToString();
			item_num[0] -= make_num;
			material_0_after_num.GetComponent<Text>().text = item_num[0].ToString();
			item_num[1] = ManagerScript.item_data[combi_item[1]].num;
			material_1_before_num.GetComponent<Text>().text = item_num[1].ToString();
			item_num[1] -= make_num;
			material_1_after_num.GetComponent<Text>().text = item_num[1].ToString();

			make_num_obj.GetComponent<Text>().text = make_num.ToString();

			// アイテム所有数
			if (select_item_num != -1)
			{
				item_before_num.GetComponent<Text>().text = ManagerScript.item_data[select_item_num].num.ToString();
				item_after_num.GetComponent<Text>().text = (ManagerScript.item_data[select_item_num].num + make_num).ToString();
				if (ManagerScript.item_data[select_item_num].num + make_num >= 99)
				{
					item_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
				}
				else
				{
					item_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
				}
			}

			//作成数の＋－ボタン調整
			if (make_num <= 1)
			{
				button_minus.GetComponent<Button>().interactable = false;
				button_min.GetComponent<Button>().interactable = false;
			}
			button_plus.GetComponent<Button>().interactable = true;
			button_max.GetComponent<Button>().interactable = true;
			if (item_num[0] <= 0)
			{
				material_0_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
			}
			else
			{
				material_0_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
			}
			if (item_num[1] <= 0)
			{
				material_1_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
			}
			else
			{
				material_1_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
			}

			au.PlayOneShot(button_plus_sound);
		}
	}
	public void ButtonMakeNumMax()
	{
		int[] item_num = new int[2];
		item_num[0] = ManagerScript.item_data[combi_item[0]].num;
		item_num[1] = ManagerScript.item_data[combi_item[1]].num;

		// 作成数
		// 指定個数の少ない方を作成数に
		make_num = (item_num[0] < item_num[1] ? item_num[0] : item_num[1]);
		// 最大99になる数にしてから作成
		if (select_item_num != -1)
		{
			// The count is the smaller material stock, capped so that owned plus made stays at
			// most 99. With stock 7 and 4 and 97 owned, the min gives 4, 97 + 4 reaches 99, so
			// make_num becomes 2 and the materials end at 5 and 2.
			make_num = (ManagerScript.item_data[select_item_num].num + make_num >= 99 ? 99 - ManagerScript.item_data[select_item_num].num : make_num);
		}

		make_num_obj.GetComponent<Text>().text = make_num.ToString();

		material_0_before_num.GetComponent<Text>().text = item_num[0].ToString();
		item_num[0] -= make_num;
		material_0_after_num.GetComponent<Text>().text = item_num[0].ToString();
		material_1_before_num.GetComponent<Text>().text = item_num[1].ToString();
		item_num[1] -= make_num;
		material_1_after_num.GetComponent<Text>().text = item_num[1].ToString();

		make_num_obj.GetComponent<Text>().text = make_num.ToString();

		// アイテム所有数
		if (select_item_num != -1)
		{
			item_before_num.GetComponent<Text>().text = ManagerScript.item_data[select_item_num].num.ToString();
			item_after_num.GetComponent<Text>().text = (ManagerScript.item_data[select_item_num].num + make_num).ToString();
			if (ManagerScript.item_data[select_item_num].num + make_num >= 99)
			{
				item_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
			}
			else
			{
				item_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
			}
		}

		//作成数の＋－ボタン調整
		button_minus.GetComponent<Button>().interactable = true;
		button_min.GetComponent<Button>().interactable = true;
		if (item_num[0] > 0 && item_num[1] > 0 &&
			(select_item_num == -1 ||
				(select_item_num != -1 && ManagerScript.item_data[select_item_num].num + make_num < 99)))
		{
			button_plus.GetComponent<Button>().interactable = true;
			button_max.GetComponent<Button>().interactable = true;
		}
		else
		{
			button_plus.GetComponent<Button>().interactable = false;
			button_max.GetComponent<Button>().interactable = false;
		}
		if (item_num[0] <= 0)
		{
			material_0_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
		}
		else
		{
			material_0_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
		}
		if (item_num[1] <= 0)
		{
			material_1_after_num.GetComponent<Text>().color = new Color32(238, 57, 45, 255);
		}
		else
		{
			material_1_after_num.GetComponent<Text>().color = new Color32(85, 57, 45, 255);
		}

		au.PlayOneShot(button_plus_sound);
	}

	public void ButtonCreatePush()
	{
		// Does nothing but the click sound when creation is blocked. Otherwise it sets up the
		// result, failure using item 0 and the failed text, then starts the one-second timer that
		// Update uses for the reveal.
		if (create_flag == true)
		{
			// 完成画像他セット
			if (select_item_num != -1)
			{
				complete_item.GetComponent<Image>().sprite = System.Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[select_item_num].spname));
				if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
				{//日本語
					complete_item_name.GetComponent<Text>().text = ManagerScript.item_data[select_item_num].name_jp;
				}
				else
				{//英語
					complete_item_name.GetComponent<Text>().text = ManagerScript.item_data[select_item_num].name_en;
				}
				create_message.GetComponent<Image>().sprite = System.Array.Find(uitex_sprites, sprite => sprite.name.Equals("ui_text_completed"));
			}
			else
			{
				complete_item.GetComponent<Image>().sprite = System.Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[0].spname));
				if (ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja)
				{//日本語
					complete_item_name.GetComponent<Text>().text = ManagerScript.item_data[0].name_jp;
				}
				else
				{//英語
					complete_item_name.GetComponent<Text>().text = ManagerScript.item_data[0].name_en;
				}
				create_message.GetComponent<Image>().sprite = System.Array.Find(uitex_sprites, sprite => sprite.name.Equals("ui_text_failed"));
			}

			new_badge.SetActive(false);
			paperparticle.SetActive(false);

			// The result parts are hidden and scaled to 0 so that Update's ScaleTo calls grow them
			// from nothing.
			complete_item.SetActive(false);
			complete_item.transform.localScale = new Vector3(0, 0, 0);
			complete_item_name.SetActive(false);
			complete_item_name.transform.localScale = new Vector3(0, 0, 0);
			create_message.SetActive(false);
			create_message.transform.localRotation = Quaternion.identity;

			create_dialog_material_0.SetActive(true);
			create_dialog_material_1.SetActive(true);
			create_dialog_material_0.GetComponent<Image>().sprite = material_item_0.GetComponent<Image>().sprite;
			create_dialog_material_1.GetComponent<Image>().sprite = material_item_1.GetComponent<Image>().sprite;
			//1秒後100%になる
			create_time = 1;

			smoke_anima_id = 0;
			smoke.SetActive(true);

			button_complete.SetActive(false);

			// Started after create_time is set to 1, because the coroutine's loop runs only while
			// create_time is 0 or more.
			StartCoroutine(SmokeAnima());

			item_dialog.SetActive(false);
			item_create_dialog.SetActive(true);
			create_num_text.SetActive(false);

			au.PlayOneShot(smoke_sound);
		}
		au.PlayOneShot(button_push_sound);
	}

	private IEnumerator SmokeAnima()
	{
		// Every 0.2 s the sprite id steps 0, 1, 2, 3 and back to 0. The loop ends on the first
		// check after Update drives create_time below zero, so about five frames show over the
		// one-second wait.
		while (create_time >= 0)
		{
			yield return new WaitForSeconds(0.2f);
			smoke_anima_id++;
			if (smoke_anima_id > 3)
			{
				smoke_anima_id = 0;
			}
			smoke.GetComponent<Image>().sprite = smoke_sp[smoke_anima_id];
		}
	}

	public void ButtonCompletePush()
	{
		// Commits the craft. For a recipe, make_num is taken from the materials stored on the
		// result item, not from combi_item, and added to the result. total_get_num gets the full
		// make_num even when num is clamped to 99.
		if (select_item_num != -1)
		{
			// アイテム個数
			int[] material = new int[2];
			material[0] = ManagerScript.item_data[select_item_num].material0;
			material[1] = ManagerScript.item_data[select_item_num].material1;
			ManagerScript.item_data[material[0]].num -= make_num;
			ManagerScript.item_data[material[1]].num -= make_num;

			ManagerScript.item_data[select_item_num].num += make_num;
			ManagerScript.item_data[select_item_num].total_get_num += make_num;
			if (ManagerScript.item_data[select_item_num].num > 99)
			{
				ManagerScript.item_data[select_item_num].num = 99;
			}

			// レシピ登録
			ManagerScript.item_data[select_item_num].recipe = true;

			// ゲーム開始からのレシピ作成数
			if (studio_state == (int)StudioState.Recipe)
			{
				// These counters rise by one per craft, whatever make_num is, while the trash
				// counter below adds make_num.
				ManagerScript.studio_make_recipe_count++;
			}
			else
			{
				ManagerScript.studio_make_success_count++;
			}
		}
		else
		{// ゴミ
			// A failed pair makes item 0; the pair is recorded in trash_list so that selecting it
			// again shows item 0 instead of "???".
			ManagerScript.item_data[0].num += make_num;
			ManagerScript.item_data[0].total_get_num += make_num;
			if (ManagerScript.item_data[0].num > 99)
			{
				ManagerScript.item_data[0].num = 99;
			}
			ManagerScript.item_data[combi_item[0]].num -= make_num;
			ManagerScript.item_data[combi_item[1]].num -= make_num;

			// ゲーム開始からのゴミ作成数
			ManagerScript.studio_make_trash_count += make_num;

			managerobject.GetComponent<ManagerScript>().trash_list.add(combi_item[0], combi_item[1]);
		}

		item_dialog.SetActive(false);
		item_create_dialog.SetActive(false);

		// アイテムリスト更新
		ItemlistUpdate();

		select_item.SetActive(false);
		combi_item[0] = -1;
		combi_item[1] = -1;

		au.PlayOneShot(button_push_sound);

		managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();
	}

	public void ButtonRecipePush()
	{
		// Shows the recipe tab, moves the tab frame to x 144, greys the other tab button to 192
		// and clears both material slots.
		recipe.SetActive(true);
		combi.SetActive(false);
		item_list_recipe.SetActive(true);
		item_list_combi.SetActive(false);

		select_item.SetActive(false);

		over_button_frame.GetComponent<RectTransform>().anchoredPosition = new Vector2(144, -200);
		button_recipe.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
		button_combi.GetComponent<Image>().color = new Color32(192, 192, 192, 255);
		combi_item[0] = -1;
		combi_item[1] = -1;
		if (button_push_sound_flag == true)
		{
			au.PlayOneShot(button_push_sound);
		}
		button_push_sound_flag = true;

		studio_state = (int)StudioState.Recipe;
		item_list_recipe.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
	}
	public void ButtonCombiPush()
	{
		// Switches to the combi tab, moves the tab frame to x -144 and scrolls the combi list back
		// to the top.
		studio_state = (int)StudioState.Combi;
		recipe.SetActive(false);
		combi.SetActive(true);
		item_list_recipe.SetActive(false);
		item_list_combi.SetActive(true);

		over_button_frame.GetComponent<RectTransform>().anchoredPosition = new Vector2(-144, -200);
		button_combi.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
		button_recipe.GetComponent<Image>().color = new Color32(192, 192, 192, 255);
		au.PlayOneShot(button_push_sound);

		item_list_combi.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
	}
	public void ButtonItemDialogClosePush()
	{
		// Closes the dialog and clears the selected result, the marker and both material slots, so
		// the next click starts a new pair.
		item_dialog.SetActive(false);
		select_item_num = -1;
		select_item.SetActive(false);
		combi_item[0] = -1;
		combi_item[1] = -1;
		au.PlayOneShot(button_cancel_sound);
	}
	private void OnDisable()
	{
		// If the create dialog is still open when the screen is disabled, the pending craft is
		// applied through ButtonCompletePush. create_time is then zeroed so Update does not replay
		// the reveal after the next OnEnable.
		if (item_create_dialog.activeSelf == true)
		{// 作った演出
			ButtonCompletePush();
			create_time = 0;
		}
		item_dialog.SetActive(false);
		select_item_num = -1;
		select_item.SetActive(false);
		combi_item[0] = -1;
		combi_item[1] = -1;
	}
}
