// Stand-in for the ad and cross-promotion service behind Api_Ads, which is not rebuilt here:
// each call that the scripts make logs its own name where the service would load or show an ad.
using UnityEngine;

namespace CalriLix.Game.Common
{
    public static class Api_Ads
    {
        public static void CallServer()
        {
            Debug.Log("Api_Ads.CallServer");
        }

        public static void InterstitialLoaded()
        {
            Debug.Log("Api_Ads.InterstitialLoaded");
        }

        public static void InterstitialShowad()
        {
            Debug.Log("Api_Ads.InterstitialShowad");
        }

        public static void BannerShowad()
        {
            Debug.Log("Api_Ads.BannerShowad");
        }

        public static void LoadInterstitialsCP()
        {
            Debug.Log("Api_Ads.LoadInterstitialsCP");
        }

        public static void ShowInterstitialsCP()
        {
            Debug.Log("Api_Ads.ShowInterstitialsCP");
        }

        public static void ShowInterstitialsCPmini()
        {
            Debug.Log("Api_Ads.ShowInterstitialsCPmini");
        }
    }
}
