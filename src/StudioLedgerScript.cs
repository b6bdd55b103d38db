/*
 * Builds the studio ledger screen: a scrolling list of items grouped under group headers, showing
 * each known item's icon, name and total count, with an optional recipe rate line. OnEnable loads
 * the item sprites, lays out nine frame pieces and the scroll area from the screen's physical
 * size, then calls ItemlistUpdate. ItemlistUpdate rebuilds all rows from
 * ManagerScript.item_sort_list, inserting a header whenever group_id changes. OnDisable destroys
 * the rows, so each opening starts from an empty list.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class StudioLedgerScript : MonoBehaviour
{

    public GameObject item_list_content;
    Sprite[] item_sprites;
    /// <summary>
    /// Used as a 3x3 border: indexes 0-2 are the top row, 3-5 are the middle stretched to the list
    /// height, and 6-8 are the bottom row, each row at x = -288, 0 and 288.
    /// </summary>
    public GameObject[] frame;
    public GameObject order_list;
    public GameObject list_Content;
    public GameObject lossyScale_canvas;
    public GameObject get_rate;

    public GameObject ledger_canvas;
    public GameObject DebugText;

    CanvasScaler cs;

    void Awake()
    {

    }

    void Start()
    {

    }

    void OnEnable()
    {
        // Reloaded on every enable; ItemlistUpdate matches each item to a sprite by name against
        // this array.
        item_sprites = Resources.LoadAll<Sprite>("Texture/item");

        float cost_size;
        // cost_size is a fixed 250 dp strip converted to pixels: on iPhone the ratio is
        // Screen.height over Binder.getHeightDp(), elsewhere the dpi over the 160 dpi baseline.
        // Example: 320 dpi gives 250 * 2 = 500 pixels.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            cost_size = 250 * (Screen.height / Binder.getHeightDp());
        }
        else
        {
            float dpi_ratio = Screen.dpi / 160f;
            cost_size = 250 * dpi_ratio;
        }

        float cslossyscale = lossyScale_canvas.GetComponent<RectTransform>().lossyScale.y;
        // Dividing pixels by the canvas scale turns the strip into canvas units on the 1280-high
        // layout; 500 pixels at a scale of 2.5 gives 200.
        float cost_basewidth = cost_size / cslossyscale;

        float frame_lgr_size = 48;
        float frame_top_size = 112;

        float research_btm_size;
        // Keeps 32 more units at the bottom under the same condition that shows get_rate, which
        // sits 48 below the bottom frame row.
        if (ManagerScript.room_item_data[10].state == 1)
        {
            research_btm_size = 64;
        }
        else
        {
            research_btm_size = 32;
        }

        float frame_edge_size = 48;

        //スクロールエリアの間のサイズ
        float framey_size = (1280 - cost_basewidth - frame_lgr_size - frame_top_size - research_btm_size);
        //Y座標中心
        float framey_pos = 640 - frame_lgr_size - frame_top_size - framey_size / 2;
        // Worked through with cost_basewidth 200 and research_btm_size 64: framey_size = 1280 -
        // 200 - 48 - 112 - 64 = 856 and framey_pos = 640 - 48 - 112 - 428 = 52. That puts the top
        // row at 456, the bottom row at -352 and the list height at 856 - 96 = 760.
        float itemy_pos = framey_pos + framey_size / 2 - frame_edge_size / 2;
        float listy_pos = framey_pos - framey_size / 2 + frame_edge_size / 2;
        float listy_size = framey_size - frame_edge_size * 2;

        frame[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-288, itemy_pos);
        frame[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, itemy_pos);
        frame[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(288, itemy_pos);

        frame[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(-288, (framey_pos));
        frame[4].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, (framey_pos));
        frame[5].GetComponent<RectTransform>().anchoredPosition = new Vector2(288, (framey_pos));
        frame[3].GetComponent<RectTransform>().sizeDelta = new Vector2(48, (listy_size));
        frame[4].GetComponent<RectTransform>().sizeDelta = new Vector2(528, (listy_size));
        frame[5].GetComponent<RectTransform>().sizeDelta = new Vector2(48, (listy_size));

        frame[6].GetComponent<RectTransform>().anchoredPosition = new Vector2(-288, listy_pos);
        frame[7].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, listy_pos);
        frame[8].GetComponent<RectTransform>().anchoredPosition = new Vector2(288, listy_pos);
        get_rate.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, listy_pos - 48);

        // The scroll view and its content get the same height as the middle frame pieces, so the
        // list fills the space between the top and bottom rows.
        order_list.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, framey_pos);
        order_list.GetComponent<RectTransform>().sizeDelta = new Vector2(560, (listy_size));
        list_Content.GetComponent<RectTransform>().sizeDelta = new Vector2(560, (listy_size));



        ItemlistUpdate();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDisable()
    {
        // Destroys every generated header and item row.
        foreach (Transform child_item in item_list_content.transform)
        {
            Destroy(child_item.gameObject);
        }
    }

    public void ItemlistUpdate()
    {
        int item_id;

        int ypoint = 0;
        // Unity's Destroy is deferred to the end of the frame, so old rows still exist while new
        // ones are added; each new row is placed by explicit coordinates, not by child order.
        foreach (Transform child_item in item_list_content.transform)
        {
            Destroy(child_item.gameObject);
        }


        Vector3 scale = new Vector3(1, 1, 1);
        Vector2 pos = new Vector2(0, 0);
        Vector2 sd = new Vector2(0, 0);
        // Starting at -1 makes the first listed item open a header whenever its group_id is not
        // -1.
        int group_id_list = -1;
        int known_num = 0;
        int listed_num = 0;
        GameObject created_obj;
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            item_id = ManagerScript.item_sort_list[i].item_id;
            // Only items with a material0 other than -1 are listed, plus item 0, which is always
            // listed.
            if (ManagerScript.item_data[item_id].material0 != -1 || item_id == 0)      //材料0することで0はいとも簡単に実装自体は終えた
            {
                if (group_id_list != ManagerScript.item_data[item_id].group_id)     //リストのグループが違うとき
                {
                    group_id_list = ManagerScript.item_data[item_id].group_id;
                    //引数で使用するイベントのプレハブを指定
                    created_obj = (GameObject)Instantiate(Resources.Load("Other/LedgerGroupName", typeof(GameObject)));
                    //生成されたオブジェクトをListの中に入れる
                    created_obj.transform.SetParent(item_list_content.transform);
                    //オブジェクトのサイズをリスト作成前に戻す
                    created_obj.transform.GetComponent<RectTransform>().localScale = scale;
                    // Headers and items share one 68-unit step counted by ypoint. Example: the
                    // third row (ypoint 2) sits at y = -32 - 136 = -168, and the content grows to
                    // 2 * 68 + 64 = 200 so the scroll range reaches it.
                    pos.Set(0, -32 - ypoint * 68);
                    created_obj.GetComponent<RectTransform>().anchoredPosition = pos;
                    sd.Set(0, ypoint * 68 + 64);
                    item_list_content.GetComponent<RectTransform>().sizeDelta = sd;
                    created_obj.name = "Group" + group_id_list.ToString();
                    if (ManagerScript.setting_lang == 0)
                    {
                        created_obj.transform.Find("GroupName").transform.GetComponent<Text>().text = ManagerScript.group_data[group_id_list].name_ja;
                    }
                    else
                    {
                        created_obj.transform.Find("GroupName").transform.GetComponent<Text>().text = ManagerScript.group_data[group_id_list].name_en;
                    }
                    ypoint++;
                }

                created_obj = (GameObject)Instantiate(Resources.Load("Other/StudioLedgerItem", typeof(GameObject)));
                created_obj.transform.SetParent(item_list_content.transform);
                created_obj.transform.GetComponent<RectTransform>().localScale = scale;
                pos.Set(0, -32 - ypoint * 68);
                created_obj.GetComponent<RectTransform>().anchoredPosition = pos;
                sd.Set(0, ypoint * 68 + 64);
                item_list_content.GetComponent<RectTransform>().sizeDelta = sd;
                // Named with the sort index i, not item_id.
                created_obj.name = "Item" + i.ToString();

                // An item counts as known when its recipe flag is set; item 0 counts as known once
                // it has been obtained at least once.
                if (ManagerScript.item_data[item_id].recipe || ((item_id == 0) && (ManagerScript.item_data[0].total_get_num > 0)))
                {
                    if (item_sprites != null)
                    {
                        //テクスチャ変更
                        created_obj.transform.Find("icon").transform.GetComponent<UnityEngine.UI.Image>().sprite = Array.Find(item_sprites, sprite => sprite.name.Equals(ManagerScript.item_data[item_id].spname));
                    }
                    if (ManagerScript.setting_lang == 0)
                    {
                        created_obj.transform.Find("name").transform.GetComponent<Text>().text = ManagerScript.item_data[item_id].name_jp.ToString();
                    }
                    else
                    {
                        created_obj.transform.Find("name").transform.GetComponent<Text>().text = ManagerScript.item_data[item_id].name_en.ToString();
                    }
                    created_obj.transform.Find("total_num").transform.GetComponent<Text>().text = ManagerScript.item_data[item_id].total_get_num.ToString();

                    known_num++;
                }
                else
                {
                    // Unknown items still take a row, with blank name and count and the prefab's
                    // own icon, so the list shows their place.
                    created_obj.transform.Find("name").transform.GetComponent<Text>().text = string.Empty;
                    created_obj.transform.Find("total_num").transform.GetComponent<Text>().text = string.Empty;
                }

                ypoint++;
                listed_num++;
            }
        }

        // The rate line only appears when room item 10 has state 1, the same check that sized the
        // bottom margin in OnEnable.
        if (ManagerScript.room_item_data[10].state == 1)
        {
            if (ManagerScript.setting_lang == 0)
            {
                get_rate.GetComponent<Text>().text = "レシピ取得率 ";
            }
            else
            {
                get_rate.GetComponent<Text>().text = "Recipe ";
            }
            // known_num counts known recipes and listed_num counts listed rows, e.g. 12 / 40 gives
            // 30.00%. If no rows are listed, 0/0 gives NaN.
            get_rate.GetComponent<Text>().text += known_num.ToString() + " / " + listed_num.ToString() + " (" + ((float)known_num / (float)listed_num * 100).ToString("0.00") + "%)";
            get_rate.gameObject.SetActive(true);
        }
        else
        {
            get_rate.gameObject.SetActive(false);
        }

    }
}
