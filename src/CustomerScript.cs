/*
 * Moves a customer along a floor's chain of waypoints and lets it buy items from counters it
 * passes. Start places it at the current floor's start facing waypoint 00, and Update walks it
 * straight ahead or holds it still while counter_time runs. OnTriggerEnter retargets at waypoints,
 * removes it at the end, and at a stocked counter may sell the item, updating shared ManagerScript
 * totals.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

using System;

public class CustomerScript : MonoBehaviour
{
    public GameObject customer_start;
    public GameObject customer_route;
    public GameObject customer_end;

    public GameObject managerobject;

    public float speed;
    public int route_id;
    public int route_id_oldhit;
    public float counter_time;

    public int want;
    public GameObject text_coin, text_coin_icon;
    public Transform lookat;

    Vector3 move_vec; //動く方向

    List<int> hitcounter = new List<int>();

    void Start()
    {
        speed = 1.5f;
        route_id = 0;
        route_id_oldhit = -1;

        string name_ = HomeScript.extension_data[HomeScript.extension_lv].floor_obj_name;

        GameObject customer_p = GameObject.Find("customer_p");
        customer_start = customer_p.transform.Find(name_ + "/customer_start").gameObject;
        customer_route = customer_p.transform.Find(name_ + "/customer_route").gameObject;
        customer_end = customer_p.transform.Find(name_ +"/customer_end").gameObject;

        text_coin = GameObject.Find("text_coin");
        text_coin_icon = GameObject.Find("icon_coin");

        this.transform.position = customer_start.transform.position;

        // Waypoints are found by name with a two-digit index, so route_id 0 looks up
        // customer_point00 and route_id 7 customer_point07.
        lookat = customer_route.transform.Find("customer_point" + route_id.ToString("D2")).transform;

        move_vec = lookat.position- customer_start.transform.position; //normalize後の移動ベクトル
        move_vec.Normalize();

        Vector3 temppos = new Vector3(lookat.position.x,this.transform.position.y, lookat.position.z); //一旦移動後地点高さを現在高さに調整
        this.transform.LookAt(temppos) ;

        managerobject = GameObject.Find("ManagerObject");


    }

    void Update()
    {
        // A positive counter_time means the customer is paused at a counter; when it runs out the
        // customer turns back toward its current waypoint and walks on from the next frame.
        if (counter_time > 0)
        {
            counter_time -= Time.deltaTime;
            if (counter_time <= 0)
            {
                Vector3 temppos = new Vector3(lookat.position.x, this.transform.position.y, lookat.position.z);
                this.transform.LookAt(temppos);
            }
        }
        else
        {
            this.transform.position = this.transform.position + move_vec * (speed * Time.deltaTime);
        }
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.name == "customer_end" || other.name == "customer_close")
        {
            speed = 0f;
            Destroy(this.gameObject);
        }
        else if (other.gameObject.tag == "customer_point")
        {
            // customer_point is 14 characters long, so the two characters after it are the
            // waypoint index, e.g. customer_point03 gives 3.
            int num = int.Parse(other.name.Substring(14, 2));
            
            // Points with a higher index than route_id are ignored, so only the target point or
            // one already passed steers the customer; from route_id 2, hitting point 02 moves the
            // target to 03, or to customer_end when the route has no more than 3 children.
            if (num <= route_id && 0 <= num){
                route_id_oldhit = num;
                route_id = num + 1;
                if (customer_route.transform.childCount > route_id)
                {
                    lookat = customer_route.transform.Find("customer_point" + route_id.ToString("D2")).transform;
                }
                else
                {
                    lookat = customer_end.transform;

                }
                this.transform.position = other.gameObject.transform.position;

                move_vec = lookat.position - other.gameObject.transform.position; //normalize後の移動ベクトル
                move_vec.Normalize();

                Vector3 temppos = new Vector3(lookat.position.x, this.transform.position.y, lookat.position.z); //一旦移動後地点高さを現在高さに調整
                this.transform.LookAt(temppos);
            }

            
        }

        if(other.gameObject.tag == "CustomerHit")
        {
            Transform spot = other.transform.parent.transform;
            // The parent of the hit trigger is the counter spot; the two characters at positions 7
            // and 8 of its name are parsed as the index into HomeScript.counter_data.
            int num = int.Parse(spot.name.Substring(7, 2));

            // hitcounter makes each counter count once per customer, so passing it again cannot
            // lead to a second purchase attempt.
            if (hitcounter.Contains(num) == false)
            {
                hitcounter.Add(num);
                // Only a counter holding an item (item_id not -1) in state 2 is considered; the
                // customer pauses 0.5 seconds and faces it whether or not it buys.
                if (HomeScript.counter_data[num].item_id != -1 && HomeScript.counter_data[num].state == 2)
                {
                    int item_id = HomeScript.counter_data[num].item_id;
                    counter_time = 0.5f;

                    this.transform.LookAt(other.transform.parent);

                    //ルートで買うかどうか決める
                    if (UnityEngine.Random.Range(0, 101) < want && UnityEngine.Random.Range(0, 101) < ManagerScript.item_data[item_id].popularity)
                    {
                        // Reaching here took two independent rolls from 0 to 100 inclusive: with
                        // want 50 and popularity 80 that is 50/101 times 80/101, about 39 percent.
                        // oldfame tells later whether fame changed.
                        int oldfame = ManagerScript.fame;

                        ManagerScript.coin += ManagerScript.item_data[item_id].price;
                        ManagerScript.fame += ManagerScript.item_data[item_id].fame;
                        if (ManagerScript.fame > ManagerScript.maxfame)
                        {
                            ManagerScript.fame = ManagerScript.maxfame;

                        }
                        ManagerScript.item_total_sold_count += 1;
                        ManagerScript.item_shop_sold_count += 1;
                        ManagerScript.item_total_sold_coin += ManagerScript.item_data[item_id].price;
                        ManagerScript.item_data[item_id].total_sell_num += 1;
                        // Daily totals belong to the current calendar date: on the first sale of a
                        // new day they restart at zero before this sale is added.
                        if (ManagerScript.today_date.Date != System.DateTime.Now.Date)
                        {
                            ManagerScript.today_date = System.DateTime.Now.Date;
                            ManagerScript.today_coin = 0;
                            ManagerScript.today_num = 0;

                        }
                        ManagerScript.today_coin += ManagerScript.item_data[item_id].price;
                        ManagerScript.today_num += 1;

                        managerobject.GetComponent<ManagerScript>().TodayDataUpdate();

                        //売ったらItemを表示しないようにする
                        GameObject ob = spot.transform.Find("Item").transform.GetChild(0).gameObject;
                        Destroy(ob);
                        // Setting item_id to -1 and state to 1 stops later customers from buying
                        // the same item.
                        HomeScript.counter_data[num].item_id = -1;
                        HomeScript.counter_data[num].state = 1;

                        //コイン出現
                        GameObject coin = Instantiate(Resources.Load("Other/coin", typeof(GameObject))) as GameObject;
                        coin.transform.parent = this.transform.parent.transform;
                        coin.name = "coin";
                        coin.transform.localPosition = this.transform.position + new Vector3(0, 1f, 0);
                        iTween.MoveAdd(coin, iTween.Hash("y", 1.5f, "time", 1f, "isLocal", true));
                        iTween.RotateTo(coin, iTween.Hash("y", -1280, "time", 1f));
                        Destroy(coin, 1f);



                        managerobject.GetComponent<ManagerScript>().coin_add_performance();
                        // The fame effect plays only when fame actually rose, so a sale already at
                        // maxfame shows just the coin effect.
                        if (oldfame != ManagerScript.fame)
                        {
                            managerobject.GetComponent<ManagerScript>().fame_add_performance();
                        }
                    }
                }
            }
        }
    }
}
