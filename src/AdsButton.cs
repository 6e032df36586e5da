/*
 * Public parameterless methods usable as Unity event targets, each forwarding to one static
 * Api_Ads call, opening an external page, or clearing a saved flag that adsmap reads.
 */
using UnityEngine;
using CalriLix.Game.Common;
public class AdsButton : MonoBehaviour
{
    public void _CallserverGame()
    {
        Api_Ads.CallServer();
    }

    public void _ADS_LoadInterstitials()
    {
        Api_Ads.InterstitialLoaded();
    }
    public void _ADS_ShowInterstitials()
    {
        Api_Ads.InterstitialShowad();
    }

    public void _ADS_ShowBanners()
    {
        Api_Ads.BannerShowad();
    }
    public void _CP_LoadInterstitialsCP()
    {
        Api_Ads.LoadInterstitialsCP();
    }

    public void _CP_ShowInterstitialsCP()
    {
        Api_Ads.ShowInterstitialsCP();
    }

    public void _CP_ShowInterstitialsCPMini()
    {
        Api_Ads.ShowInterstitialsCPmini();
    }

    public void _ratebtn()
    {
        // The store address is built from the running app's own identifier, so it follows whatever
        // package id the build carries.
        UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id="+ Application.identifier);
    }
    public void _ppbtn()
    {

        UnityEngine.Application.OpenURL("https://privacy.example/home");
    }

    public void _CPonMapActive()
    {
        Debug.Log("Aktifkan Mini Cross Promotion in Maps");
        // Writing 0 clears the flag adsmap sets to 1 after showing its ad, so adsmap counts map
        // starts toward another ad again.
        PlayerPrefs.SetInt("adsOnmapStatus", 0);
    }

    System.Collections.IEnumerator delayshowad()
    {
        yield return new WaitForSeconds(0.2f);
    }
}
