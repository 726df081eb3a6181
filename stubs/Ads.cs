// Stand-in for the ad service: it shows no ad, only counts the interstitials asked for.
using UnityEngine;

public class Ads : MonoBehaviour
{
    public int interstitials;

    public void ShowInterstitial()
    {
        interstitials++;
        print("Interstitial " + interstitials + " asked for");
    }
}
