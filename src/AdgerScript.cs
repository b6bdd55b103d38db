using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/// <summary>
/// The tavern's peddler Adgar, the twin of SoothsayerScript. When a rewarded video ad is loaded and
/// the interval since adgertime has passed, the peddler appears and offers a video ad; watching it
/// to the end gives an unknown recipe or rare crystals once, through AdgerItemGet.
/// </summary>
public class AdgerScript : MonoBehaviour
{
    public GameObject adger;                  //行商人とそのウィンドウ
    public GameObject adger_message;
    public GameObject adger_item_message;     //もらった物の知らせ
    public GameObject button_adger_show;
    public GameObject button_adger_itemget;

    private TimeSpan ad_interval = new TimeSpan(3, 0, 0);

    /// <summary>
    /// Item 12, the crystal, is the rare crystal given when no recipe is taught.
    /// </summary>
    private readonly int crystal_id = 12;
    private readonly int crystal_num = 3;

    public AudioSource au;
    public AudioClip button_push_sound;
    public AudioClip item_get_sound;

    public AudioSource au_bgm;

    void Update()
    {
        // The ad callbacks only raise static flags, and the work happens here on the next frame.
        // The rewarded flag stays set until AdgerItemGet hands the reward over, so it survives a
        // restart.
        if (ManagerScript.adger_ad_close)
        {
            ManagerScript.adger_ad_close = false;
            ManagerScript.adger_ad_view = false;

            if (ManagerScript.setting_music)
            {
                au_bgm.volume = 1.0f;
            }

            Adgercheck();
        }
    }

    /// <summary>
    /// A reward not yet handed over shows the item-get button. Otherwise the peddler shows when an
    /// ad is loaded and now is not within ad_interval after the last ad start.
    /// </summary>
    public void Adgercheck()
    {
        if (ManagerScript.adger_ad_rewarded)
        {
            adger.SetActive(true);
            button_adger_show.SetActive(false);
            button_adger_itemget.SetActive(true);
            adger_item_message.SetActive(false);
        }
        else if (GetComponent<AdRewardScript>().IsLoaded() &&
            !(ManagerScript.adgertime < DateTime.Now && DateTime.Now < ManagerScript.adgertime.Add(ad_interval)))
        {
            adger.SetActive(true);
            button_adger_show.SetActive(true);
            button_adger_itemget.SetActive(false);
            adger_item_message.SetActive(false);
        }
        else
        {
            adger.SetActive(false);
        }
    }

    public void AdShow()
    {
        if (GetComponent<AdRewardScript>().IsLoaded())
        {
            ManagerScript.adger_ad_rewarded = false;
            ManagerScript.adger_ad_view = true;

            au_bgm.volume = 0.0f;

            // Stamped when the ad starts, so a skipped ad still uses up the interval.
            ManagerScript.adgertime = DateTime.Now;

            GetComponent<AdRewardScript>().Show(1);
        }
        au.PlayOneShot(button_push_sound);
    }

    public void VideoClosed()
    {
        ManagerScript.adger_ad_close = true;
    }

    //動画視聴完了時
    public void VideoRewarded()
    {
        ManagerScript.adger_ad_rewarded = true;
    }

    /// <summary>
    /// Gives the reward once, when an ad was watched to the end, and otherwise does nothing. A
    /// recipe not yet known is taught when one is left and the draw picks it; else the crystals
    /// are given, up to 99.
    /// </summary>
    public void AdgerItemGet()
    {
        if (!ManagerScript.adger_ad_rewarded)
        {
            return;
        }
        ManagerScript.adger_ad_rewarded = false;

        List<int> unknown = new List<int>();
        for (int i = 0; i < ManagerScript.maxitem; i++)
        {
            if (ManagerScript.item_data[i].material0 != -1 && !ManagerScript.item_data[i].recipe)
            {
                unknown.Add(i);
            }
        }

        string message_ja;
        string message_en;
        if (unknown.Count > 0 && UnityEngine.Random.Range(0, 2) == 0)
        {
            int id = unknown[UnityEngine.Random.Range(0, unknown.Count)];
            ManagerScript.item_data[id].recipe = true;
            message_ja = ManagerScript.item_data[id].name_jp + "のレシピを教えてもらった";
            message_en = "You learned the recipe for " + ManagerScript.item_data[id].name_en + ".";
        }
        else
        {
            ManagerScript.item_data[crystal_id].num = Math.Min(99, ManagerScript.item_data[crystal_id].num + crystal_num);
            ManagerScript.item_data[crystal_id].total_get_num += crystal_num;
            message_ja = ManagerScript.item_data[crystal_id].name_jp + "を" + crystal_num + "個もらった";
            message_en = "You got " + crystal_num + " " + ManagerScript.item_data[crystal_id].name_en + ".";
        }

        adger_item_message.GetComponent<Text>().text = ManagerScript.setting_lang == (int)ManagerScript.Lang.Ja ? message_ja : message_en;
        adger_item_message.SetActive(true);
        button_adger_itemget.SetActive(false);
        au.PlayOneShot(item_get_sound);

        GetComponent<ManagerScript>().DataSaveManagerScript();
    }

    public void ButtonAdgerClosePush()
    {
        adger.SetActive(false);
    }
}
