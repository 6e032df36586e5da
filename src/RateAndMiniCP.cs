/*
 * On start, runs two coroutines side by side. One shows an interstitial after 1.5 seconds and
 * reveals the next and replay buttons 2 seconds later. The other counts starts in PlayerPrefs and,
 * until the player has rated, opens the rate panel every few starts. The rate button opens the
 * store page and saves a flag that stops this counting for good.
 */
using CalriLix.Game.Common;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RateAndMiniCP : MonoBehaviour
{
    public GameObject ratePanel;
    public GameObject ButtonNext,ButtonReplay,ButtonLater;
    public int ratePanelShowCount;

    private int rateStatus;
    private int gamesPlayed;
    private int gamesPlayed2;
    // Start is called before the first frame update
    void Start()
    {
        
        StartCoroutine(jedabuttonwin());
        StartCoroutine(ratePanelshow());
    }

    IEnumerator jedabuttonwin()
    {
        yield return new WaitForSeconds(1.5f);
        Api_Ads.InterstitialShowad();
        yield return new WaitForSeconds(2f);
       
        ButtonNext.gameObject.SetActive(true);
        ButtonReplay.gameObject.SetActive(true);
    }

    IEnumerator ratePanelshow()
    {
       
        rateStatus = PlayerPrefs.GetInt("ratePanel");

        gamesPlayed2 = PlayerPrefs.GetInt("AfterGamePlay2");
        if (rateStatus == 0)
        {
            gamesPlayed2++;
            // With ratePanelShowCount 3 and a stored count of 3, the count becomes 4, passes the
            // limit, resets to 0 and the panel opens, so it appears once every ratePanelShowCount
            // plus one starts.
            if (gamesPlayed2 > ratePanelShowCount)
            {
                gamesPlayed2 = 0;
                // Saving before the waits keeps the reset even if the object is destroyed during
                // them, since its coroutines stop then; the same value is written again below.
                PlayerPrefs.SetInt("AfterGamePlay2", gamesPlayed2);
                yield return new WaitForSeconds(1f);
                ratePanel.SetActive(true);

                yield return new WaitForSeconds(3f);
                // ButtonLater appears only 3 seconds after the panel, so the panel cannot be
                // dismissed that way at once.
                ButtonLater.gameObject.SetActive(true);
            }
                PlayerPrefs.SetInt("AfterGamePlay2", gamesPlayed2);
        }
        
    }

    public void rateBtn()//bintang 5
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
        rateStatus = 1;
        PlayerPrefs.SetInt("ratePanel", rateStatus);
        ratePanel.SetActive(false);
    }
    public void ratePanelClose()
    {
        ratePanel.SetActive(false);
    }
}
