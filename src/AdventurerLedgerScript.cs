using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// The gather ledger: sizes its frame to the screen as the other two ledgers do, and lists every
/// material that has been gathered, grouped, with its total. Once room item 12 (the paint) is
/// bought, each row also gets a bar of each area's share of that total, and the area names that
/// LanguageScript writes into adventurer_ledger_sample show below the list as its legend.
/// </summary>
public class AdventurerLedgerScript : MonoBehaviour
{

    public GameObject item_list_content;
    Sprite[] item_sprites;
    public GameObject[] frame;
    public GameObject order_list;
    public GameObject list_Content;
    public GameObject lossyScale_canvas;
    //グラフの凡例（adventurer_ledger_sampleの親）
    public GameObject graph_sample;

    //グラフの横幅
    const float graph_width = 240;

    void OnEnable()
    {
        item_sprites = Resources.LoadAll<Sprite>("Texture/item");

        float cost_size;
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
        float cost_basewidth = cost_size / cslossyscale;

        float frame_lgr_size = 48;
        float frame_top_size = 112;

        // With the paint, the legend below the list needs a taller bottom margin (64 instead of
        // 32), as the recipe rate does in the works ledger.
        float sample_btm_size;
        if (ManagerScript.room_item_data[12].state == 1)
        {
            sample_btm_size = 64;
        }
        else
        {
            sample_btm_size = 32;
        }

        float frame_edge_size = 48;

        //スクロールエリアの間のサイズ
        float framey_size = (1280 - cost_basewidth - frame_lgr_size - frame_top_size - sample_btm_size);
        //Y座標中心
        float framey_pos = 640 - frame_lgr_size - frame_top_size - framey_size / 2;
        float itemy_pos = framey_pos + framey_size / 2 - frame_edge_size / 2;
        float listy_pos = framey_pos - framey_size / 2 + frame_edge_size / 2;
        float listy_size = framey_size - frame_edge_size * 2;

        // frame is a 3x3 grid: 0-2 top, 3-5 middle, 6-8 bottom, with columns at -288, 0 and 288.
        for (int i = 0; i < 3; i++)
        {
            float x = -288 + i * 288;
            frame[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(x, itemy_pos);
            frame[3 + i].GetComponent<RectTransform>().anchoredPosition = new Vector2(x, framey_pos);
            frame[3 + i].GetComponent<RectTransform>().sizeDelta = new Vector2(i == 1 ? 528 : 48, listy_size);
            frame[6 + i].GetComponent<RectTransform>().anchoredPosition = new Vector2(x, listy_pos);
        }
        graph_sample.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, listy_pos - 48);

        order_list.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, framey_pos);
        order_list.GetComponent<RectTransform>().sizeDelta = new Vector2(560, listy_size);
        list_Content.GetComponent<RectTransform>().sizeDelta = new Vector2(560, listy_size);

        ItemlistUpdate();
    }

    void OnDisable()
    {
        foreach (Transform child_item in item_list_content.transform)
        {
            Destroy(child_item.gameObject);
        }
    }

    public void ItemlistUpdate()
    {
        int item_id;

        int ypoint = 0;
        // Destroy is deferred to the end of the frame, so positions come from ypoint.
        foreach (Transform child_item in item_list_content.transform)
        {
            Destroy(child_item.gameObject);
        }

        Vector3 scale = new Vector3(1, 1, 1);
        Vector2 pos = new Vector2(0, 0);
        Vector2 sd = new Vector2(0, 0);
        int group_id_list = -1;
        bool graph = ManagerScript.room_item_data[12].state == 1;
        GameObject created_obj;
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            item_id = ManagerScript.item_sort_list[i].item_id;
            ManagerScript.ItemData itemdata = ManagerScript.item_data[item_id];
            // 素材（材料のないアイテム、がらくたは除く）で、一度でも手に入れたもの
            if (itemdata.material0 != -1 || item_id == 0 || itemdata.total_get_num < 1)
            {
                continue;
            }

            if (group_id_list != itemdata.group_id)
            {
                group_id_list = itemdata.group_id;
                created_obj = (GameObject)Instantiate(Resources.Load("Other/LedgerGroupName", typeof(GameObject)));
                created_obj.transform.SetParent(item_list_content.transform);
                created_obj.transform.GetComponent<RectTransform>().localScale = scale;
                pos.Set(0, -32 - ypoint * 68);
                created_obj.GetComponent<RectTransform>().anchoredPosition = pos;
                sd.Set(0, ypoint * 68 + 64);
                item_list_content.GetComponent<RectTransform>().sizeDelta = sd;
                created_obj.name = "Group" + group_id_list.ToString();
                if (ManagerScript.setting_lang == 0)
                {
                    created_obj.transform.Find("GroupName").GetComponent<Text>().text = ManagerScript.group_data[group_id_list].name_ja;
                }
                else
                {
                    created_obj.transform.Find("GroupName").GetComponent<Text>().text = ManagerScript.group_data[group_id_list].name_en;
                }
                ypoint++;
            }

            created_obj = (GameObject)Instantiate(Resources.Load("Other/AdventurerLedgerItem", typeof(GameObject)));
            created_obj.transform.SetParent(item_list_content.transform);
            created_obj.transform.GetComponent<RectTransform>().localScale = scale;
            pos.Set(0, -32 - ypoint * 68);
            created_obj.GetComponent<RectTransform>().anchoredPosition = pos;
            sd.Set(0, ypoint * 68 + 64);
            item_list_content.GetComponent<RectTransform>().sizeDelta = sd;
            created_obj.name = "Item" + i.ToString();

            if (item_sprites != null)
            {
                created_obj.transform.Find("icon").GetComponent<Image>().sprite = Array.Find(item_sprites, sprite => sprite.name.Equals(itemdata.spname));
            }
            if (ManagerScript.setting_lang == 0)
            {
                created_obj.transform.Find("name").GetComponent<Text>().text = itemdata.name_jp;
            }
            else
            {
                created_obj.transform.Find("name").GetComponent<Text>().text = itemdata.name_en;
            }
            created_obj.transform.Find("total_num").GetComponent<Text>().text = itemdata.total_get_num.ToString();

            //絵画：エリアごとの取得割合のグラフ
            // Bars area0 to area5 sit left to right, each as wide as its area's share of the
            // total. A material also got elsewhere, as crystals from the adger, fills less.
            GameObject graph_obj = created_obj.transform.Find("graph").gameObject;
            if (graph)
            {
                float x = 0;
                for (int j = 0; j < AdventurerScript.maxarea; j++)
                {
                    float w = graph_width * itemdata.area_item_get_num[j] / itemdata.total_get_num;
                    RectTransform bar = graph_obj.transform.Find("area" + j.ToString()).GetComponent<RectTransform>();
                    bar.anchoredPosition = new Vector2(x, 0);
                    bar.sizeDelta = new Vector2(w, bar.sizeDelta.y);
                    x += w;
                }
            }
            graph_obj.SetActive(graph);

            ypoint++;
        }

        graph_sample.SetActive(graph);
    }
}
