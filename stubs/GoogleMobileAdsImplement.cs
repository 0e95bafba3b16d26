// Stand-in for the ad service: shows no ad, only logs that an interstitial was shown.
using UnityEngine;

public class GoogleMobileAdsImplement : MonoBehaviour
{
    public void ShowInterstitial() => Debug.Log("interstitial shown");
}
