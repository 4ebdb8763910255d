// Stand-in for the ad network: it prints each ad.
using System;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    public void ShowBanner()
    {
        Console.WriteLine("Ads: banner");
    }

    public void ShowInterstitial()
    {
        Console.WriteLine("Ads: interstitial");
    }
}
