/*
 * Builds a ledger screen that lists every item with at least one sale, grouped under headings.
 * OnEnable loads the item sprites and works out a header height from screen density and the
 * canvas's vertical lossy scale. It then places nine frame pieces, the order list and its content
 * inside a fixed 1280-unit-tall layout, and finally calls ItemlistUpdate to fill the rows.
 * ItemlistUpdate reads ManagerScript's sort order, item, group and room data. OnDisable destroys
 * the generated rows, so each enable rebuilds them.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeLedgerScript : MonoBehaviour
{
    public GameObject item_list_content;
    /// <summary>
    /// Loaded again on each OnEnable and searched by sprite name for every row's icon.
    /// </summary>
    private Sprite[] item_sprites;

    /// <summary>
    /// Needs at least nine entries. Indices 0-2 are the top caps, 3-5 the stretched middle pieces
    /// and 6-8 the bottom caps, each set placed at x = -288, 0 and 288.
    /// </summary>
    public GameObject[] frame;
    public GameObject order_list;
    public GameObject list_Content;

    public GameObject ledger_canvas;
    public GameObject lossyScale_canvas;

    void Awake()
    {
    }

    void Start()
    {
    }

    void OnEnable()
    {
        //画像を事前に取得しておく(処理高速化のため)
        item_sprites = Resources.LoadAll<Sprite>("Texture/item");

        float m_dpi;

        //プラットフォームに応じてdpiを取得する
        if (Application.platform == RuntimePlatform.Android)
        {
            // On Android the density factor is Screen.height divided by the value
            // Binder.getHeightDp returns, and that ratio is then scaled by 250.
            m_dpi = 250.0f * (Screen.height / Binder.getHeightDp());
        }
        else
        {
            // Gives density relative to 160 dpi. For example, 320 dpi gives 2 and so m_dpi becomes
            // 500. Unity reports Screen.dpi as 0 when it is unknown, which makes the header height
            // 0.
            m_dpi = Screen.dpi / 160.0f;
            m_dpi = 250.0f * m_dpi;
        }

        float rectScaling = lossyScale_canvas.GetComponent<RectTransform>().lossyScale.y;

        // Dividing by the lossy scale turns the pixel-based value into canvas units. For example,
        // 160 dpi at scale 1 gives 250.
        float headerheight = m_dpi / rectScaling;                 //ヘッダの高さ、dpi考慮
        float topspace = 48.0f * 1;
        float footerheight = 112.0f;                         //フッタの高さ
        float bottomboader = 32.0f;                      //ボーダーの高さ
        float framesize = 48.0f;                         //フレームの高さ

        // With a 250 header: 1280 - 250 - 48 - 112 - 32 = 838 units remain for the framed block.
        float useableheight = 1280 - headerheight - topspace - footerheight - bottomboader;

        // The block's top edge sits at 640 - 48 - 112 = 480, and this value is the block's
        // vertical middle. With 838 it is 480 - 419 = 61.
        float frametopy = 640 - topspace - footerheight - useableheight / 2;

        // The caps sit half a frame inside the block edges. With the numbers above, frame1y = 456
        // and frame2y = -334, so the block spans 480 down to -358.
        float frame1y = frametopy + useableheight / 2 - framesize / 2;
        float frame2y = frametopy - useableheight / 2 + framesize / 2;

        // The middle pieces fill the space between the two caps, for example 838 - 96 = 742.
        float sideframehight = useableheight - framesize * 2;

        frame[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-288, frame1y);
        frame[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, frame1y);
        frame[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(288, frame1y);
        frame[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(-288, frametopy);
        frame[4].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, frametopy);
        frame[5].GetComponent<RectTransform>().anchoredPosition = new Vector2(288, frametopy);

        // Widths 48, 528 and 48 centred at -288, 0 and 288 span -312..-264, -264..264 and
        // 264..312, so the three pieces abut with no gap.
        frame[3].GetComponent<RectTransform>().sizeDelta =
            new Vector2(48, sideframehight);
        frame[4].GetComponent<RectTransform>().sizeDelta =
            new Vector2(528, sideframehight);
        frame[5].GetComponent<RectTransform>().sizeDelta =
            new Vector2(48, sideframehight);

        frame[6].GetComponent<RectTransform>().anchoredPosition = new Vector2(-288, frame2y);
        frame[7].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, frame2y);
        frame[8].GetComponent<RectTransform>().anchoredPosition = new Vector2(288, frame2y);

        order_list.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, frametopy);

        // The order list shares the middle pieces' centre and height.
        order_list.GetComponent<RectTransform>().sizeDelta = new Vector2(560, sideframehight);
        list_Content.GetComponent<RectTransform>().sizeDelta = new Vector2(560, sideframehight);

        // Runs after the layout so rows are built into the already-sized list.
        ItemlistUpdate();
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnDisable()
    {
        foreach (Transform n in item_list_content.transform)
        {
            GameObject.Destroy(n.gameObject);
        }
    }

    /// <summary>
    /// Public, so it can also be called to refresh the list while the screen is open.
    /// </summary>
    public void ItemlistUpdate()
    {
        int item_id;

        int row_num = 0;
        // Destroy only takes effect at the end of the frame, so old rows still exist while the new
        // ones are added.
        foreach (Transform n in item_list_content.transform)
        {
            GameObject.Destroy(n.gameObject);
        }

        Vector3 scale = new Vector3(1, 1, 1);
        Vector2 contentPosition = new Vector2(0, 0);
        Vector2 sizeDelta = new Vector2(0, 0);

        // Starting at -1 makes the first sold item open a heading unless its group_id is itself
        // -1.
        int group_id = -1;
        // Headings follow item_sort_list order. A group whose items are not adjacent there gets a
        // heading at each run.
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            item_id = ManagerScript.item_sort_list[i].item_id;
            // Items that have never sold are skipped and use no row.
            if (ManagerScript.item_data[item_id].total_sell_num >= 1)
            {
                if (group_id != ManagerScript.item_data[item_id].group_id)
                {
                    group_id = ManagerScript.item_data[item_id].group_id;
                    //生成
                    GameObject prefab = Instantiate(Resources.Load("Other/LedgerGroupName", typeof(GameObject))) as GameObject;
                    // SetParent keeps the world transform by default, so the local scale is reset
                    // to 1 right after.
                    prefab.transform.SetParent(item_list_content.transform);
                    prefab.GetComponent<RectTransform>().localScale = scale;
                    //生成座標指定
                    contentPosition.Set(0, -32 - row_num * 68);
                    prefab.GetComponent<RectTransform>().anchoredPosition = contentPosition;
                    //contentの大きさを計算、指定
                    sizeDelta.Set(0, row_num * 68 + 64);
                    item_list_content.GetComponent<RectTransform>().sizeDelta = sizeDelta;
                    //名前の指定
                    prefab.name = "Group" + group_id.ToString();

                    // A setting_lang of 0 shows the Japanese name; any other value shows English.
                    if (ManagerScript.setting_lang == 0)
                    {
                        prefab.transform.Find("GroupName").transform.GetComponent<Text>().text =
                            ManagerScript.group_data[group_id].name_ja;
                    }
                    else
                    {
                        prefab.transform.Find("GroupName").transform.GetComponent<Text>().text =
                            ManagerScript.group_data[group_id].name_en;
                    }

                    // row_num counts every row, headings and items alike.
                    row_num++;
                }

                //生成
                GameObject item_prefab = Instantiate(Resources.Load("Other/HomeLedgerItem", typeof(GameObject))) as GameObject;
                item_prefab.transform.SetParent(item_list_content.transform);
                item_prefab.GetComponent<RectTransform>().localScale = scale;

                //生成座標指定
                contentPosition.Set(0, -32 - row_num * 68);
                item_prefab.GetComponent<RectTransform>().anchoredPosition = contentPosition;
                //contentの大きさを計算、指定
                sizeDelta.Set(0, row_num * 68 + 64);
                item_list_content.GetComponent<RectTransform>().sizeDelta = sizeDelta;
                //名前の指定
                item_prefab.name = "Item" + i.ToString();
                //icon描画
                if (item_sprites != null)
                {
                    item_prefab.transform.Find("icon").GetComponent<Image>().sprite =
                        System.Array.Find(item_sprites, sprite => sprite.name.Equals
                        (ManagerScript.item_data[item_id].spname));
                }
                //名前描画
                if (ManagerScript.setting_lang == 0)
                {
                    item_prefab.transform.Find("name").GetComponent<Text>().text =
                        ManagerScript.item_data[item_id].name_jp.ToString();
                }
                else
                {
                    item_prefab.transform.Find("name").GetComponent<Text>().text = 
                        ManagerScript.item_data[item_id].name_en.ToString();
                }

                //値段描画
                if (ManagerScript.room_item_data[11].state == 1)
                {
                    item_prefab.transform.Find("price").GetComponent<Text>().text =
                        ManagerScript.item_data[item_id].price.ToString();

                    item_prefab.transform.Find("price").gameObject.SetActive(true);
                    item_prefab.transform.Find("icon_coin").gameObject.SetActive(true);
                }
                else
                {
                    item_prefab.transform.Find("price").gameObject.SetActive(false);
                    item_prefab.transform.Find("icon_coin").gameObject.SetActive(false);
                }

                //数描画
                item_prefab.transform.Find("total_num").GetComponent<Text>().text =
                    ManagerScript.item_data[item_id].total_sell_num.ToString();

                // Moves to the next row so the following heading or item stacks 68 units lower.
                row_num++;
            }
        }
    }

}
