// Stand-in for the rewarded-video ad service (AdRewardScript). No ad network is reached: a video
// is always loaded, and Show(id) plays it to the end at once, then calls the client's
// VideoRewarded() and VideoClosed() on the same object. Id 2 is SoothsayerScript and id 1 is
// AdgerScript.
using UnityEngine;

public class AdRewardScript : MonoBehaviour
{
    public bool IsLoaded() => true;

    public void Show(int id)
    {
        if (id == 2)
        {
            GetComponent<SoothsayerScript>().VideoRewarded();
            GetComponent<SoothsayerScript>().VideoClosed();
        }
        else
        {
            GetComponent<AdgerScript>().VideoRewarded();
            GetComponent<AdgerScript>().VideoClosed();
        }
    }
}
