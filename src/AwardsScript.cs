/*
 * Builds the awards panel: for each of the twelve shop types it totals the sell counts of that
 * shop's items and shows a badge whose tier, sprite and caption depend on which sales threshold
 * the total has reached. OnEnable does all the work, so the panel is rebuilt from current sales
 * every time it is enabled. Thresholds and item lists live in the static awards_data table, which
 * OnEnable refills each time before destroying the old badges and instantiating new ones under
 * awards_list. A progress bar toward the next threshold appears only when
 * ManagerScript.room_item_data[4] has state 1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class AwardsScript : MonoBehaviour
{
    public GameObject awards_list;
    Sprite[] awards_sprites;
    Sprite[] awards_sprites2;

    /// <summary>
    /// One shop's award settings: shoptype is its index, sp_name the prefix of its sprite names,
    /// name_en and name_ja its captions, lv the five sales thresholds and item the item ids whose
    /// sales count toward it.
    /// </summary>
    public struct AwardsData
    {
        public int shoptype;
        public int shoplv;
        public string sp_name, name_en, name_ja;
        public int[] lv;
        public List<int> item;
        public AwardsData(int shoptype_, int shoplv_, string sp_name_, string name_en_, string name_ja_)
        {
            shoptype = shoptype_;
            shoplv = shoplv_;
            sp_name = sp_name_;
            name_en = name_en_;
            name_ja = name_ja_;
            // lv and item are references, so filling them through awards_data[i] changes the
            // shared table even though AwardsData is a struct.
            lv = new int[5];
            item = new List<int>();

        }

    };

    /// <summary>
    /// Entry order matters: the index i is also the grid position, and entries 0 to 7 take sprites
    /// from the awards sheet while 8 to 11 use awards2.
    /// </summary>
    public static AwardsData[] awards_data = { new AwardsData(0, 0, "awards_liquor_", "liquor shop", "酒屋さん"),
                new AwardsData(1, 0, "awards_sword_", "sword shop", "剣の店"),
                new AwardsData(2, 0, "awards_drugstore_", "drugstore", "薬の店"),
                new AwardsData(3, 0, "awards_bakery_","bakery", "パン屋さん"),
                new AwardsData(4, 0, "awards_meatdishes_", "meat dishes shop", "肉料理の店"),
                new AwardsData(5, 0, "awards_fishdishes_", "fish dishes shop", "魚料理の店"),
                new AwardsData(6, 0,  "awards_lighting_", "lighting shop", "照明の店"),
                new AwardsData(7, 0,  "awards_archery_", "archery shop", "弓矢の店"),
                new AwardsData(8, 0,  "awards_helmet_", "helmet shop", "兜の店"),
                new AwardsData(9, 0, "awards_armor_", "armor shop", "鎧の店"),
                new AwardsData(10, 0, "awards_shield_", "shield shop", "盾の店"),
                new AwardsData(11, 0, "awards_shoe_", "shoe shop", "靴屋"),

    };

    public GameObject[] frame;

    public GameObject ledger_canvas, lossyScale_canvas;



    void Start()
    {

    }
    void OnEnable()
    {
        // Tier sprites are looked up in these sheets by name, sp_name followed by a digit 0 to 4.
        awards_sprites = Resources.LoadAll<Sprite>("Texture/awards"); //spritesheet name
        awards_sprites2 = Resources.LoadAll<Sprite>("Texture/awards2");

        // Thresholds 30, 100, 300, 1000 and 3000 are the same for every shop. The item lists are
        // cleared first because awards_data is static and OnEnable runs each time the panel is
        // enabled; without Clear the ids would be added again and sales counted twice.
        for(int i = 0; i < awards_data.Length; i++)
        {
            awards_data[i].lv[0]= 30; awards_data[i].lv[1]=100; awards_data[i].lv[2] = 300; awards_data[i].lv[3] = 1000; awards_data[i].lv[4] = 3000;
            awards_data[i].item.Clear();
        }

        // An item id may sit in more than one list, such as 75 for both the bakery and the meat
        // dishes shop, and then its sales count toward each of them.
        awards_data[0].item.Add(121); awards_data[0].item.Add(120); awards_data[0].item.Add(9); awards_data[0].item.Add(100); awards_data[0].item.Add(169); awards_data[0].item.Add(170);
        awards_data[1].item.Add(41); awards_data[1].item.Add(42); awards_data[1].item.Add(43); awards_data[1].item.Add(33); awards_data[1].item.Add(35); awards_data[1].item.Add(36);
        awards_data[2].item.Add(28); awards_data[2].item.Add(45); awards_data[2].item.Add(77);
        awards_data[3].item.Add(27); awards_data[3].item.Add(89); awards_data[3].item.Add(75); awards_data[3].item.Add(25); awards_data[3].item.Add(26); awards_data[3].item.Add(145); awards_data[3].item.Add(105); awards_data[3].item.Add(101); awards_data[3].item.Add(104); awards_data[3].item.Add(102); awards_data[3].item.Add(55); awards_data[3].item.Add(103); awards_data[3].item.Add(160); awards_data[3].item.Add(161); awards_data[3].item.Add(162); 
        awards_data[4].item.Add(99); awards_data[4].item.Add(96); awards_data[4].item.Add(98); awards_data[4].item.Add(97); awards_data[4].item.Add(106); awards_data[4].item.Add(75); awards_data[4].item.Add(55); awards_data[4].item.Add(103); awards_data[4].item.Add(104); awards_data[4].item.Add(157); awards_data[4].item.Add(168); 
        awards_data[5].item.Add(86); awards_data[5].item.Add(53); awards_data[5].item.Add(87); awards_data[5].item.Add(88); awards_data[5].item.Add(101); awards_data[5].item.Add(102); awards_data[5].item.Add(153); awards_data[5].item.Add(156); awards_data[5].item.Add(167);
        awards_data[6].item.Add(19); awards_data[6].item.Add(107); awards_data[6].item.Add(122); awards_data[6].item.Add(129); awards_data[6].item.Add(150); awards_data[6].item.Add(151);
        awards_data[7].item.Add(110); awards_data[7].item.Add(138); awards_data[7].item.Add(139); awards_data[7].item.Add(140); awards_data[7].item.Add(141); awards_data[7].item.Add(142); awards_data[7].item.Add(143); awards_data[7].item.Add(144); awards_data[7].item.Add(154); awards_data[7].item.Add(155); awards_data[7].item.Add(163); awards_data[7].item.Add(164); awards_data[7].item.Add(171); awards_data[7].item.Add(172);
        awards_data[8].item.Add(61); awards_data[8].item.Add(65); awards_data[8].item.Add(69); awards_data[8].item.Add(73); awards_data[8].item.Add(126);
        awards_data[9].item.Add(59); awards_data[9].item.Add(63); awards_data[9].item.Add(67); awards_data[9].item.Add(71); awards_data[9].item.Add(124);
        awards_data[10].item.Add(60); awards_data[10].item.Add(64); awards_data[10].item.Add(68); awards_data[10].item.Add(72); awards_data[10].item.Add(125);
        awards_data[11].item.Add(58); awards_data[11].item.Add(62); awards_data[11].item.Add(66); awards_data[11].item.Add(70); awards_data[11].item.Add(123);




        //もし子供がいたら削除
        foreach (Transform n in awards_list.transform)
        {
            GameObject.Destroy(n.gameObject);
        }

        for (int i = 0; i < awards_data.Length; i++)
        {
            GameObject awards = Instantiate(Resources.Load("Other/awards_item", typeof(GameObject))) as GameObject;
            awards.transform.SetParent(awards_list.transform);
            // Scale is reset to 1 after SetParent, which by default keeps the world scale and can
            // otherwise leave a different localScale under a scaled canvas.
            awards.GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
            // Badges are laid out four per row: x = -200 + (i % 4) * 136 and y = 256 - (i / 4) *
            // 246, so entry 5 lands at (-64, 10) and entry 11 at (208, -236).
            awards.GetComponent<RectTransform>().anchoredPosition = new Vector2(-200 + i % 4 * 136, 256 - i / 4 * 246);
            awards.name = "Awards" + i;
            // The prefab must have children named Text and Graph; Graph in turn holds graphnum and
            // Slider.
            GameObject item_text = awards.transform.Find("Text").gameObject;
            GameObject item_graph = awards.transform.Find("Graph").gameObject;

            int itemnum = 0;
            // maxnum is the threshold the progress bar measures against; it starts at the first
            // threshold and each branch below replaces it with the next one.
            int maxnum = awards_data[i].lv[0];

            // The shop's total is the sum of total_sell_num over its item ids; an empty list gives
            // 0.
            for (int j = 0; j <awards_data[i].item.Count; j++)
            {
                itemnum += ManagerScript.item_data[awards_data[i].item[j]].total_sell_num;

            }
            // Below the first threshold, 30, the badge is dimmed to a translucent black, the
            // caption is half transparent and shows just the shop name, Japanese when setting_lang
            // is 0 and English otherwise.
            if (itemnum < awards_data[i].lv[0])
            {
                awards.GetComponent<Image>().color = new Color(0, 0, 0, 0.3f);
                item_text.GetComponent<Text>().color = new Color32(85, 57, 45, 128);
                if (ManagerScript.setting_lang == 0)
                {
                    item_text.GetComponent<Text>().text = awards_data[i].name_ja;
                }
                else
                {
                    item_text.GetComponent<Text>().text = awards_data[i].name_en;
                }
                maxnum = awards_data[i].lv[0];
            }
            else
            {
                item_text.GetComponent<Text>().color = new Color32(85, 57, 45, 255);


                // From here the highest threshold reached decides the tier, checked from the top
                // down; a total of 150, for example, fails 3000, 1000 and 300 and stops at 100,
                // using sprite digit 1, the Popular caption and 300 as the next goal.
                if (itemnum >= awards_data[i].lv[4]) //6
                {
                    if(i < 8)
                    {
                        // If no sprite in the sheet has the expected name, Array.Find returns null
                        // and the badge's sprite is set to null.
                        if (awards_sprites != null)

                            awards.GetComponent<Image>().sprite = Array.Find(awards_sprites, (sprite) => sprite.name.Equals(awards_data[i].sp_name + "4"));
                    }
                    else
                    {
                        if (awards_sprites2 != null)
                            awards.GetComponent<Image>().sprite = Array.Find(awards_sprites2, (sprite) => sprite.name.Equals(awards_data[i].sp_name + "4"));
                    }
                    if (ManagerScript.setting_lang == 0)
                        {
                            item_text.GetComponent<Text>().text = "世界一の\n" + awards_data[i].name_ja;
                        }
                        else
                        {
                            item_text.GetComponent<Text>().text = "The best " + awards_data[i].name_en + " in the world";
                        }
                        
                    
                    // -1 marks the top tier, which has no next threshold.
                    maxnum = -1;
                }
                else if (itemnum >= awards_data[i].lv[3]) //5
                {
                    if (i < 8)
                    {
                        if (awards_sprites != null)

                            awards.GetComponent<Image>().sprite = Array.Find(awards_sprites, (sprite) => sprite.name.Equals(awards_data[i].sp_name + "3"));
                    }
                    else
                    {
                        if (awards_sprites2 != null)
                            awards.GetComponent<Image>().sprite = Array.Find(awards_sprites2, (sprite) => sprite.name.Equals(awards_data[i].sp_name + "3"));
                    }

                    if (ManagerScript.setting_lang == 0)
                    {
                        item_text.GetComponent<Text>().text = "王国一の\n" + awards_data[i].name_ja;
                    }
                    else
                    {
                        item_text.GetComponent<Text>().text = "The best " + awards_data[i].name_en + " in the Kingdom";
                    }

                    maxnum = awards_data[i].lv[4];
                }
                else if (itemnum >= awards_data[i].lv[2]) //4
                {
                    if (i < 8)
                    {
                        if (awards_sprites != null)

                            awards.GetComponent<Image>().sprite = Array.Find(awards_sprites, (sprite) => sprite.name.Equals(awards_data[i].sp_name + "2"));
                    }
                    else
                    {
                        if (awards_sprites2 != null)
                            awards.GetComponent<Image>().sprite = Array.Find(awards_sprites2, (sprite) => sprite.name.Equals(awards_data[i].sp_name + "2"));
                    }

                    if (ManagerScript.setting_lang == 0)
                    {
                        item_text.GetComponent<Text>().text = "町一番の\n" + awards_data[i].name_ja;
                    }
                    else
                    {
                        item_text.GetComponent<Text>().text = "The best " + awards_data[i].name_en + " in town";
                    }
                    maxnum = awards_data[i].lv[3];
                }
                else if (itemnum >= awards_data[i].lv[1]) //3
                {
                    if (i < 8)
                    {
                        if (awards_sprites != null)

                            awards.GetComponent<Image>().sprite = Array.Find(awards_sprites, (sprite) => sprite.name.Equals(awards_data[i].sp_name + "1"));
                    }
                    else
                    {
                        if (awards_sprites2 != null)
                            awards.GetComponent<Image>().sprite = Array.Find(awards_sprites2, (sprite) => sprite.name.Equals(awards_data[i].sp_name + "1"));
                    }

                    if (ManagerScript.setting_lang == 0)
                    {
                        item_text.GetComponent<Text>().text = "人気の\n" + awards_data[i].name_ja;
                    }
                    else
                    {
                        item_text.GetComponent<Text>().text = "Popular " + awards_data[i].name_en;
                    }
                    maxnum = awards_data[i].lv[2];
                }
                else if (itemnum >= awards_data[i].lv[0]) //1
                {
                    if (i < 8)
                    {
                        if (awards_sprites != null)

                            awards.GetComponent<Image>().sprite = Array.Find(awards_sprites, (sprite) => sprite.name.Equals(awards_data[i].sp_name + "0"));
                    }
                    else
                    {
                        if (awards_sprites2 != null)
                            awards.GetComponent<Image>().sprite = Array.Find(awards_sprites2, (sprite) => sprite.name.Equals(awards_data[i].sp_name + "0"));
                    }

                    if (ManagerScript.setting_lang == 0)
                    {
                        item_text.GetComponent<Text>().text = "うわさの\n" + awards_data[i].name_ja;
                    }
                    else
                    {
                        item_text.GetComponent<Text>().text = "Rumorous " + awards_data[i].name_en;
                    }
                    maxnum = awards_data[i].lv[1];
                }
                // Any reached tier is shown at full opacity with a white tint so the sprite
                // appears unaltered.
                awards.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                item_text.SetActive(true);
            }

            // The progress graph is shown only when room_item_data[4] is in state 1 and is hidden
            // otherwise.
            if (ManagerScript.room_item_data[4].state == 1)
            {
                item_graph.SetActive(true);
                // At the top tier the graph shows the bare total and a full slider; otherwise it
                // shows total / next threshold, e.g. 150 / 300 with the slider at 0.5.
                if (itemnum >= awards_data[i].lv[4])
                {
                    item_graph.transform.Find("graphnum").gameObject.GetComponent<Text>().text = itemnum.ToString();
                    item_graph.transform.Find("Slider").GetComponent<Slider>().value = 1f;
                }else if(maxnum != -1)
                {
                    item_graph.transform.Find("graphnum").gameObject.GetComponent<Text>().text = itemnum.ToString() + " / " + maxnum.ToString();
                    // Both values are cast to float so the ratio is not cut to 0 by integer
                    // division.
                    item_graph.transform.Find("Slider").GetComponent<Slider>().value = (float)itemnum/ (float)maxnum;
                }

            }
            else
            {
                item_graph.SetActive(false);
            }

        }

        AwardslistUpdate();
    }

    void Update()
    {

    }

    public void AwardslistUpdate()
    {
    }
}
