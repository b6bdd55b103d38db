/*
 * Runs a soothsayer character that can bring back at once every adventurer whose state is 2,
 * either for a coin payment or after a rewarded video ad. SoothsayerMessageShow counts those
 * adventurers and sets soothsayer_state, which picks the message and the buttons shown. PayCoin
 * takes paycoin and calls ComebackAdventure directly. AdShow stamps the time and starts the ad,
 * while VideoClosed and VideoRewarded only raise flags in ManagerScript that Update handles on a
 * later frame. ComebackAdventure and ButtonSoothsayerClosePush both hide the message and tween the
 * camera back to ManagerScript.camera_pos.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;

public class SoothsayerScript : MonoBehaviour
{
    public Camera maincamera;
    public GameObject soothsayer_obj;
    public GameObject soothsayer_message;
    public GameObject adventure;

    public GameObject message_text;
    public GameObject button_soothsayer_pay;
    public GameObject button_soothsayer_show;
    public GameObject soothsayerparticle;

    /// <summary>
    /// 0 means nobody is out and no button shows, 1 offers both payment and ad, and 2 offers
    /// payment only.
    /// </summary>
    public int soothsayer_state;
    public readonly int paycoin = 30000;
    /// <summary>
    /// After an ad is started, the ad option stays hidden for this long past
    /// ManagerScript.soothsayertime.
    /// </summary>
    private TimeSpan ad_interval = new TimeSpan(3, 0, 0);

    public AudioSource au;
    public AudioClip completed_sound;
    public AudioClip button_push_sound;

    public AudioSource au_bgm;

    void Start()
    {
        soothsayer_state = 0;
        soothsayerparticle.SetActive(false);
    }

    void Update()
    {
        // Checked every frame, so the soothsayer appears or disappears as soon as fame crosses 80.
        if (ManagerScript.fame >= 80)
        {
            soothsayer_obj.SetActive(true);
        }
        else
        {
            soothsayer_obj.SetActive(false);
        }

        // The ad close flag is set by VideoClosed and handled here: the window closes, the flag is
        // cleared so this runs once, and the music muted in AdShow is restored only if music is
        // enabled in settings.
        if (ManagerScript.soothsayer_ad_close)
        {
            ButtonSoothsayerClosePush();
            ManagerScript.soothsayer_ad_close = false;

            if (ManagerScript.setting_music)
            {
                au_bgm.volume = 1.0f;
            }

            GetComponent<AdgerScript>().Adgercheck();
        }

        // Set by VideoRewarded; when it is handled, everyone out is brought home, and the flag is
        // cleared so it cannot fire twice. If both flags are up in the same frame, the close is
        // handled first.
        if (ManagerScript.soothsayer_ad_rewarded)
        {
            ComebackAdventure();
            ManagerScript.soothsayer_ad_rewarded = false;
        }
    }

    public void SoothsayerMessageShow(GameObject obj)
    {
        AdventurerScript adventure_script = adventure.GetComponent<AdventurerScript>();
        // Closes the adventurer windows so they don't overlap the soothsayer dialog.
        adventure_script.master_message_window.SetActive(false);
        adventure_script.ButtonSelectAdventurerClosePush();
        adventure_script.ButtonSelectAreaAdventurerClosePush();

        //カメラ移動
        iTween.Stop(maincamera.gameObject);
        soothsayer_message.SetActive(true);
        maincamera.transform.position = obj.transform.position + ManagerScript.camera_pos;

        au.PlayOneShot(button_push_sound);

        // Counts adventurers in state 2; the same count decides whether anything can be brought
        // back.
        int sent_num = 0;
        foreach (AdventurerScript.AdventurerData adventurer in AdventurerScript.adventurer_data)
        {
            if (adventurer.state == 2)
            {
                sent_num++;
            }
        }
        if (sent_num <= 0)      //誰も冒険に行っていないとき
        {
            soothsayer_state = 0;

            if (ManagerScript.setting_lang == 0)
            {
                message_text.GetComponent<Text>().text = "私の能力で遠くにいるものを即座に呼び戻すことが可能だよ。\nしかし冒険者はすでにみんな帰ってきているようだよ。";
            }
            else
            {
                message_text.GetComponent<Text>().text = "I can use my power to instantly bring back anyone currently sent out, but it looks like all the adventurers are already here.";
            }

            button_soothsayer_pay.SetActive(false);
            button_soothsayer_show.SetActive(false);
        }
        else
        {
            bool adsetuptest = GetComponent<AdRewardScript>().IsLoaded();
            if (adsetuptest)
            {
                // The ad is offered unless now lies strictly inside the window that starts at
                // soothsayertime and runs three hours. Example: an ad started at 10:00 gives
                // payment only at 12:00 and both options at 13:01; a soothsayertime later than now
                // also offers the ad.
                if (!(ManagerScript.soothsayertime < DateTime.Now && DateTime.Now < ManagerScript.soothsayertime.Add(ad_interval)))
                {
                    soothsayer_state = 1;
                    if (ManagerScript.setting_lang == 0)
                    {
                        message_text.GetComponent<Text>().text = paycoin.ToString() + "支払うか、動画広告を視聴をするかのどちらかをして、現在冒険中の冒険者達を一瞬で帰すかい？";
                    }
                    else
                    {
                        message_text.GetComponent<Text>().text = "You can pay " + paycoin.ToString() + ", or watch a video ad to bring back the adventurers currently out on a mission. What'll it be?";
                    }
                    button_soothsayer_pay.SetActive(true);
                    button_soothsayer_show.SetActive(true);
                    // With both buttons visible the pay button moves left to x = -112; when it is
                    // alone it sits at x = 0.
                    button_soothsayer_pay.GetComponent<RectTransform>().localPosition = new Vector3(-112.0f, -4.5f, 0.0f);
                }
                else
                {
                    soothsayer_state = 2;
                    if (ManagerScript.setting_lang == 0)
                    {
                        message_text.GetComponent<Text>().text = paycoin.ToString() + "支払って、現在冒険中の冒険者達を一瞬で帰すかい？";
                    }
                    else
                    {
                        message_text.GetComponent<Text>().text = "You want to pay " + paycoin.ToString() + " to bring back all the adventurers currently out on a mission?";
                    }
                    button_soothsayer_pay.SetActive(true);
                    button_soothsayer_show.SetActive(false);
                    button_soothsayer_pay.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -4.5f, 0.0f);
                }
            }
            else
            {
                soothsayer_state = 2;
                if (ManagerScript.setting_lang == 0)
                {
                    message_text.GetComponent<Text>().text = paycoin.ToString() + "支払って、現在冒険中の冒険者達を一瞬で帰すかい？";
                }
                else
                {
                    message_text.GetComponent<Text>().text = "You want to pay " + paycoin.ToString() + " to bring back all the adventurers currently out on a mission?";
                }
                button_soothsayer_pay.SetActive(true);
                button_soothsayer_show.SetActive(false);
                button_soothsayer_pay.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -4.5f, 0.0f);
            }
        }
        // Reset first so a button disabled on an earlier visit becomes usable again. Example: with
        // 25000 coins against 30000 it is disabled, but with no one out (state 0) it stays hidden
        // and is left alone.
        button_soothsayer_pay.GetComponent<Button>().interactable = true;
        if (soothsayer_state != 0 && ManagerScript.coin < paycoin)
        {
            button_soothsayer_pay.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Counts again at the moment the button is pressed, so coins are taken only while someone is
    /// actually out.
    /// </summary>
    public void PayCoin()
    {
        soothsayerparticle.SetActive(false);
        au.PlayOneShot(button_push_sound);

        int sent_num = 0;
        foreach (AdventurerScript.AdventurerData adventurer in AdventurerScript.adventurer_data)
        {
            if (adventurer.state == 2)
            {
                sent_num++;
            }
        }
        if (sent_num <= 0)      //誰も冒険に行っていないとき
        {
            if (ManagerScript.setting_lang == 0)
            {
                message_text.GetComponent<Text>().text = "冒険者はすでにみんな帰ってきているようだよ。";
            }
            else
            {
                message_text.GetComponent<Text>().text = "Looks like all the adventurers are back already.";
            }
            button_soothsayer_pay.SetActive(false);
            button_soothsayer_show.SetActive(false);
        }
        else
        {
            // The balance is not checked here; the pay button's interactable state set in
            // SoothsayerMessageShow is what stops a payment above ManagerScript.coin.
            ManagerScript.coin -= paycoin;
            soothsayerparticle.SetActive(false);

            ComebackAdventure();
        }
    }

    public void AdShow()
    {
        // Only starts when an ad is loaded. It clears any stale reward flag, mutes the music, and
        // stamps soothsayertime, which starts the three-hour cooldown, before calling Show(2). The
        // particle and click sound run either way.
        bool adsetuptest = GetComponent<AdRewardScript>().IsLoaded();
        if (adsetuptest)
        {
            ManagerScript.soothsayer_ad_rewarded = false;

            au_bgm.volume = 0.0f;

            ManagerScript.soothsayertime = DateTime.Now;

            GetComponent<AdRewardScript>().Show(2);
        }
        soothsayerparticle.SetActive(false);
        au.PlayOneShot(button_push_sound);
    }

    public void VideoClosed()
    {
        // Only raises a flag; Update closes the window and restores the music.
        ManagerScript.soothsayer_ad_close = true;
    }

    //動画視聴完了時
    public void VideoRewarded()
    {
        // Only raises a flag; Update calls ComebackAdventure.
        ManagerScript.soothsayer_ad_rewarded = true;
    }

    //冒険者帰還
    public void ComebackAdventure()
    {
        AdventurerScript adventure_script = adventure.GetComponent<AdventurerScript>();
        // Passes each array index k whose state is 2 to AdventurerGohome.
        for (int k = 0; k < AdventurerScript.adventurer_data.Length; k++)
        {
            if (AdventurerScript.adventurer_data[k].state == 2)
            {
                adventure_script.AdventurerGohome(k);
            }
        }

        soothsayer_message.SetActive(false);

        //カメラ元に戻す
        iTween.MoveTo(maincamera.gameObject, iTween.Hash("position", ManagerScript.camera_pos, "time", 0.5f));

        // Turned on after a return and turned off again by PayCoin and AdShow.
        soothsayerparticle.SetActive(true);

    }

    public void ButtonSoothsayerClosePush()
    {
        soothsayer_message.SetActive(false);
        //カメラ元に戻す
        iTween.MoveTo(maincamera.gameObject, iTween.Hash("position", ManagerScript.camera_pos, "time", 0.5f));
    }
}
