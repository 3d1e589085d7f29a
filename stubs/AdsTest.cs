// Stand-in for the AdMob ad service: shows no real ad, only says whether an interstitial was shown.
using UnityEngine;

public class AdsTest
{
    static bool ready;

    public static void InitializAds()
    {
        ready = true;
    }

    public static void _ShowAdmobIntertitial()
    {
        Debug.Log(ready ? "interstitial ad shown" : "no interstitial ad ready");
    }
}
