/*
 * Counts map scene starts in PlayerPrefs and, once the count exceeds showAdsOnMaps, shows a mini
 * cross-promotion interstitial one second later and saves a flag that stops further counting until
 * AdsButton._CPonMapActive clears it.
 */
using UnityEngine;
using CalriLix.Game.Common;

public class adsmap : MonoBehaviour
{
    public int showAdsOnMaps;
    private int adsOnmapStatus;
    private int gamesPlayed;

    private void Start()
    {
        adsOnmapStatus = PlayerPrefs.GetInt("adsOnmapStatus");
        gamesPlayed = PlayerPrefs.GetInt("adsOnmap");
        if (adsOnmapStatus == 0)
        {
            gamesPlayed++;
            if (gamesPlayed > showAdsOnMaps)
            {
                gamesPlayed = 0;
                showandClose();
        }
            PlayerPrefs.SetInt("adsOnmap", gamesPlayed);
        }


        
    }

    public void showandClose()
    {
        StartCoroutine(jeda()); 
        // The flag is saved at once, before the delayed ad runs.
        adsOnmapStatus = 1;
        PlayerPrefs.SetInt("adsOnmapStatus", adsOnmapStatus);
        

    }

    System.Collections.IEnumerator jeda()
    {
        yield return new WaitForSeconds(1);
        Api_Ads.ShowInterstitialsCPmini();
    }


}
