/*
 * Tests the game scripts by what they write to the console through Debug.Log and
 * Application.OpenURL, and by which objects end up active. The constructor gives each test fresh
 * PlayerPrefs and a new StringWriter as the console. Dispose moves the static clock on by ten
 * seconds, so coroutines still waiting resume then instead of during the next test's PassTime.
 * Timed tests call CallStart and then PassTime in small steps, with assertions between the steps.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, as the engine stand-in keeps its clock and PlayerPrefs in static state.
public class ScriptsTests : IDisposable
{
    private StringWriter log = new StringWriter();

    public ScriptsTests()
    {
        PlayerPrefs.DeleteAll();
        Application.identifier = "com.example.game";
        Console.SetOut(log);
    }

    public void Dispose()
    {
        MonoBehaviour.PassTime(10);
    }

    private string[] Lines()
    {
        // Empty entries are dropped, so the last newline adds no empty line and the counts match
        // the logged lines.
        return log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    private static GameObject Hidden()
    {
        GameObject hidden = new GameObject();
        hidden.SetActive(false);
        return hidden;
    }

    private static RateAndMiniCP WinScreen()
    {
        RateAndMiniCP win = new RateAndMiniCP();
        win.ratePanel = Hidden();
        win.ButtonNext = Hidden();
        win.ButtonReplay = Hidden();
        win.ButtonLater = Hidden();
        win.ratePanelShowCount = 2;
        MonoBehaviour.CallStart(win);
        return win;
    }

    private static bool RewardsShownOnStart()
    {
        privacypolicy policy = new privacypolicy();
        policy.btnRewards = Hidden();
        MonoBehaviour.CallStart(policy);
        return policy.btnRewards.activeSelf;
    }

    private bool MiniCrossPromotionOnStart()
    {
        // IndexOf starts searching at this count, so only lines logged by this start are
        // considered.
        int before = Lines().Length;
        MonoBehaviour.CallStart(new adsmap());
        MonoBehaviour.PassTime(1);
        return Array.IndexOf(Lines(), "Api_Ads.ShowInterstitialsCPmini", before) >= 0;
    }

    [Fact]
    public void AdButtonsEachMakeTheirOwnCall()
    {
        AdsButton ads = new AdsButton();
        ads._CallserverGame();
        ads._ADS_LoadInterstitials();
        ads._ADS_ShowInterstitials();
        ads._ADS_ShowBanners();
        ads._CP_LoadInterstitialsCP();
        ads._CP_ShowInterstitialsCP();
        ads._CP_ShowInterstitialsCPMini();
        // The expected lines are in press order, so each button makes exactly one call and nothing
        // else is logged.
        Assert.Equal(new[] { "Api_Ads.CallServer", "Api_Ads.InterstitialLoaded", "Api_Ads.InterstitialShowad",
            "Api_Ads.BannerShowad", "Api_Ads.LoadInterstitialsCP", "Api_Ads.ShowInterstitialsCP",
            "Api_Ads.ShowInterstitialsCPmini" }, Lines());
    }

    [Fact]
    public void LinksOpenTheStoreAndPrivacyPages()
    {
        AdsButton ads = new AdsButton();
        ads._ratebtn();
        ads._ppbtn();
        Assert.Equal(new[] { "OpenURL https://play.google.com/store/apps/details?id=com.example.game",
            "OpenURL https://privacy.example/home" }, Lines());
    }

    [Fact]
    public void MapShowsMiniCrossPromotionOnceUntilReactivated()
    {
        Assert.True(MiniCrossPromotionOnStart());
        // A second new adsmap shows nothing, so the once-only flag outlives the instance.
        // _CPonMapActive then allows the next start to show it again.
        Assert.False(MiniCrossPromotionOnStart());
        new AdsButton()._CPonMapActive();
        Assert.True(MiniCrossPromotionOnStart());
    }

    [Fact]
    public void WinScreenShowsInterstitialThenNextAndReplay()
    {
        RateAndMiniCP win = WinScreen();
        // At 1.5 s the interstitial has been logged. At 3 s Next and Replay are still hidden, and
        // at 3.5 s both are shown.
        MonoBehaviour.PassTime(1.5f);
        Assert.Contains("Api_Ads.InterstitialShowad", Lines());
        MonoBehaviour.PassTime(1.5f);
        Assert.False(win.ButtonNext.activeSelf || win.ButtonReplay.activeSelf);
        MonoBehaviour.PassTime(0.5f);
        Assert.True(win.ButtonNext.activeSelf && win.ButtonReplay.activeSelf);
    }

    [Fact]
    public void RatePanelOpensEveryThirdStartUntilRated()
    {
        RateAndMiniCP win = null;
        for (int start = 1; start <= 6; start++)
        {
            win = WinScreen();
            MonoBehaviour.PassTime(1);
            // The panel is open at 1 s only on starts 3 and 6. On those starts ButtonLater is
            // still hidden at 3.5 s and shown at 4 s.
            Assert.Equal(start % 3 == 0, win.ratePanel.activeSelf);
            MonoBehaviour.PassTime(2.5f);
            Assert.False(win.ButtonLater.activeSelf);
            MonoBehaviour.PassTime(0.5f);
            Assert.Equal(start % 3 == 0, win.ButtonLater.activeSelf);
            if (start == 3)
            {
                win.ratePanelClose();
                Assert.False(win.ratePanel.activeSelf);
            }
        }
        // After rateBtn opens the store page, three more starts, each given five seconds, never
        // open the panel.
        win.rateBtn();
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.game", Lines());
        Assert.False(win.ratePanel.activeSelf);
        for (int start = 1; start <= 3; start++)
        {
            win = WinScreen();
            MonoBehaviour.PassTime(5);
            Assert.False(win.ratePanel.activeSelf);
        }
    }

    [Fact]
    public void RewardsButtonShowsFromTheThirdCountedStart()
    {
        PlayerPrefs.SetInt("PPPanel", 1);
        // Here || stops at the first true result, but the assertion fails on that result anyway.
        // With PPPanel at 1, none of the three starts shows the button. After resetting it to 0,
        // two more starts leave it hidden and the third shows it.
        Assert.False(RewardsShownOnStart() || RewardsShownOnStart() || RewardsShownOnStart());
        PlayerPrefs.SetInt("PPPanel", 0);
        Assert.False(RewardsShownOnStart() || RewardsShownOnStart());
        Assert.True(RewardsShownOnStart());
    }

    [Fact]
    public void ClosePopupHidesIt()
    {
        winpopup popup = new winpopup();
        popup.popupclose = new GameObject();
        // The new popupclose starts active, so a hidden state can only come from nonAktif.
        popup.nonAktif();
        Assert.False(popup.popupclose.activeSelf);
    }
}
