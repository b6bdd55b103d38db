/*
 * Builds the purchasable room-item list from ManagerScript.room_item_data, handles purchases, and
 * shows the bought items in the scene. RoomlistUpdate rebuilds every row from scratch. RoomItemBuy
 * charges coins, toggles the scene objects named in the item data, marks the entry bought,
 * rebuilds the list, plays a reaction and saves through ManagerScript. Update ends that reaction
 * when glad_time runs out, and ReturnRestart reapplies the scene objects for items already bought
 * without charging or saving.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Linq;

public class RoomScript : MonoBehaviour {
    public Camera maincamera;
    public GameObject managerobject;
    public GameObject room_item_list_content;
    public GameObject room_item_parent;
    public GameObject playerobj;
    public Material normal;
    public Material glad;
    /// <summary>
    /// Seconds left of the player's glad material, where 0 means inactive. RoomItemBuy sets it to 1
    /// and Update counts it down.
    /// </summary>
    public float glad_time;
    public GameObject room_add_particle;
    public GameObject room_item_list_window;
    public Sprite room_item_buy_button_ja;
    public Sprite room_item_buy_button_en;
    public AudioSource au;
    public AudioClip update_effect_sound;
    /// <summary>
    /// Sprites matched to rows by the name room_item_ followed by the item id; reloaded on every
    /// enable.
    /// </summary>
    private Sprite[] item_sprites;

    void OnEnable() {
        // Loaded before RoomlistUpdate because the list looks up its icons in this array.
        item_sprites = Resources.LoadAll<Sprite>("Texture/room_item");
        RoomlistUpdate();
        maincamera.transform.position = ManagerScript.camera_pos;
        maincamera.GetComponent<Camera> ().fieldOfView = ManagerScript.camera_field_of_view;
    }

    // Start is called before the first frame update
    void Start() {
        glad_time = 0f;
    }

    // Update is called once per frame
    void Update() {
        // Example: after a purchase glad_time is 1.0, and at 60 frames per second it reaches 0
        // after about 60 frames. The normal material then returns and the particle is hidden.
        if (glad_time > 0f) {
            glad_time -= Time.deltaTime;
            if (glad_time <= 0f) {
                playerobj.GetComponent<SkinnedMeshRenderer>().material = normal;
                glad_time = 0f;
                room_add_particle.SetActive(false);
            }
        }
    }

    public void RoomlistUpdate() {
        GameObject t;
        int cnt = 0;
        int buy_cnt = 0;

        // Delete all items from room item list
        if (room_item_list_content.transform.childCount > 0) {
            // Destroy takes effect at the end of the frame, so old rows stay children briefly. New
            // rows are placed by cnt, not childCount, so layout is unaffected.
            foreach (Transform child in room_item_list_content.transform) {
                Destroy(child.gameObject);
            }
        }

        for (int i = 0; i < ManagerScript.maxroomitem; i++) {
            // A prev_id of -1 means no prerequisite. Otherwise prev_id is used as an index, and
            // the row stays hidden until that entry's state is nonzero.
            if (ManagerScript.room_item_data[i].prev_id != -1) {
                // Do not display because the prerequisite improvement has not been made
                if (ManagerScript.room_item_data[ManagerScript.room_item_data[i].prev_id].state == 0) {
                    continue;
                }
            }
            t = Instantiate(Resources.Load("Other/room_item", typeof(GameObject))) as GameObject;
            t.transform.SetParent(room_item_list_content.transform);
            t.transform.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            // Rows are 68 units apart after a 32-unit top offset. The third shown row (cnt 2) sits
            // at y -168, and the content height becomes 204.
            t.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -32 - (cnt * 68));
            room_item_list_content.GetComponent<RectTransform>().sizeDelta = new Vector2(0, (cnt + 1) * 68);
            t.name = "room_item" + ManagerScript.room_item_data[i].id;
            if (ManagerScript.setting_lang == 0) {
                t.transform.Find("text").GetComponent<Text>().text = ManagerScript.room_item_data[i].name_jp;
            } else {
                t.transform.Find("text").GetComponent<Text>().text = ManagerScript.room_item_data[i].name_en;
            }

            // Declared inside the loop so each listener lambda captures its own copy; capturing i
            // would give every button the value i has after the loop. RoomItemBuy uses this id as
            // an index into room_item_data.
            int tmp_roomitem_id;
            if (ManagerScript.room_item_data[i].state == 0) {
                t.transform.Find("price").GetComponent<Text>().text = ManagerScript.room_item_data[i].price.ToString();
                t.transform.Find("icon").GetComponent<Image>().sprite = Array.Find<Sprite>(item_sprites,  sprite => sprite.name.Equals("room_item_" + ManagerScript.room_item_data[i].id));
                tmp_roomitem_id = ManagerScript.room_item_data[i].id;
                cnt++;
                buy_cnt++;
                t.transform.Find("buy_button").transform.GetComponent<Button>().onClick.AddListener(() => RoomItemBuy(tmp_roomitem_id));
                if (ManagerScript.setting_lang == 0) {
                    t.transform.Find("buy_button").transform.GetComponent<Button>().image.sprite = room_item_buy_button_ja;
                } else {
                    t.transform.Find("buy_button").transform.GetComponent<Button>().image.sprite = room_item_buy_button_en;
                }
                // Coins are compared only when the list is built. RoomItemBuy checks the balance
                // again before charging.
                if (ManagerScript.coin < ManagerScript.room_item_data[i].price) {
                    t.transform.Find("buy_button").GetComponent<Button>().interactable = false;
                    t.transform.Find("price").GetComponent<Text>().color = new Color32(238, 57, 45, 255);
                } else {
                    t.transform.Find("buy_button").GetComponent<Button>().interactable = true;
                    t.transform.Find("price").GetComponent<Text>().color = new Color32(85, 57, 45, 255);
                }
            } else {
                t.transform.Find("price").gameObject.SetActive(false);
                t.transform.Find("icon_coin").gameObject.SetActive(false);
                t.transform.Find("icon").GetComponent<Image>().sprite = Array.Find<Sprite>(item_sprites,  sprite => sprite.name.Equals("room_item_" + ManagerScript.room_item_data[i].id));
                // Bought rows take their place in the list too, but only rows still for sale
                // count in buy_cnt.
                cnt++;
                t.transform.Find("buy_button").gameObject.SetActive(false);
            }

            // Only effect_jp decides whether an effect line is shown, even in English mode. With
            // an effect, the name moves up 14 units to make room.
            if (ManagerScript.room_item_data[i].effect_jp != string.Empty) {
                t.transform.Find("text").transform.localPosition = new Vector3(-71f, 14f, 0f);
                if (ManagerScript.setting_lang == 0) {
                    t.transform.Find("effect_text").GetComponent<Text>().text = ManagerScript.room_item_data[i].effect_jp;
                } else {
                    t.transform.Find("effect_text").GetComponent<Text>().text = ManagerScript.room_item_data[i].effect_en;
                }
            } else {
                t.transform.Find("text").transform.localPosition = new Vector3(-71f, 0f, 0f);
            }

        }

        // Fully purchased
        if (buy_cnt == 0) {
            // buy_cnt counts only shown rows with state 0, so the window closes once every shown
            // item is bought.
            room_item_list_window.SetActive(false);
        }
    }

    /// <summary>
    /// num is a room item id used directly as an index. Both guards return before any state
    /// changes, so a repeated or unaffordable click has no effect.
    /// </summary>
    private void RoomItemBuy(int num) {
        // Do nothing if already purchased
        if (ManagerScript.room_item_data[num].state == 1) {
            return;
        }

        // Do nothing if coins are insufficient
        if (ManagerScript.coin < ManagerScript.room_item_data[num].price) {
            return;
        }

        // Pay coins
        ManagerScript.coin -= ManagerScript.room_item_data[num].price;

        // Displayed item
        GameObject s_add_room_item;
        // add_itemname must name an object reachable by Transform.Find under room_item_parent.
        // Find returns null otherwise, and reading .gameObject then throws.
        s_add_room_item = room_item_parent.transform.Find(ManagerScript.room_item_data[num].add_itemname).gameObject;
        s_add_room_item.SetActive(true);

        // Replace if original data exists
        if (ManagerScript.room_item_data[num].del_itemname != string.Empty) {
            room_item_parent.transform.Find(ManagerScript.room_item_data[num].del_itemname).gameObject.SetActive(false);
        }

        // Change data status
        ManagerScript.room_item_data[num].state = 1;

        // Purchase counters
        if (num == 0) {
            // Floor
            ManagerScript.room_floorrepair_count++;
        } else if (num >= 2) {
            // Other room items
            ManagerScript.room_item_buy++;
        }

        // room list update
        RoomlistUpdate();

        // Player glad
        playerobj.GetComponent<SkinnedMeshRenderer>().material = glad;
        // Gives one second of the glad material; Update restores the normal material when it runs
        // out.
        glad_time = 1.0f;

        // Effect
        room_add_particle.SetActive(true);
        // The particle is placed at the first child of the newly shown object, so that object
        // needs at least one child.
        room_add_particle.transform.position = s_add_room_item.transform.GetChild(0).transform.position;
        au.PlayOneShot(update_effect_sound);

        // Save room item data
        managerobject.GetComponent<ManagerScript>().DataSaveRoomScript();

        // Save manager data
        managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();
    }

    /// <summary>
    /// Repeats the show and hide steps of RoomItemBuy for every entry with state 1, without
    /// charging, counting or saving, so the scene matches room_item_data.
    /// </summary>
    public void ReturnRestart() {
        // foreach over the struct array yields copies, which is enough here because the entries
        // are only read.
        foreach (ManagerScript.RoomItemData tmp in ManagerScript.room_item_data) {
            if (tmp.state == 1) {
                GameObject s_add_room_item;
                s_add_room_item = room_item_parent.transform.Find(tmp.add_itemname).gameObject;
                s_add_room_item.SetActive(true);

                // Replace if original data exists
                if (tmp.del_itemname != string.Empty) {
                    room_item_parent.transform.Find(tmp.del_itemname).gameObject.SetActive(false);
                }
            }
        }
    }
}
