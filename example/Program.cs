// The start: does the engine's part (loads the map and win screens, calls Start, lets time pass for
// coroutines) and the player's (presses the buttons), printing what each screen shows after each step.
using System;
using UnityEngine;

public class Program
{
    /// <summary>
    /// Main loads the map screen three times and then the win screen three times, building new
    /// objects for each load. Each object's Start is called through CallStart, and PassTime then
    /// moves the simulated clock so waiting coroutines run before anything is printed.
    /// </summary>
    public static void Main()
    {
        // Set before any Start runs, so anything that reads Application.identifier during a load
        // already sees it.
        Application.identifier = "com.example.match3";
        // Three loads with new objects show what carries over from one load to the next through
        // static state such as PlayerPrefs. Load 1 presses every button, load 2 presses only
        // _CPonMapActive, and load 3 presses nothing.
        for (int load = 1; load <= 3; load++)
        {
            adsmap map = new adsmap();
            privacypolicy policy = new privacypolicy();
            // btnRewards starts hidden, so a "shown" in the printout can only come from Start.
            policy.btnRewards = Hidden();
            AdsButton ads = new AdsButton();
            MonoBehaviour.CallStart(map);
            MonoBehaviour.CallStart(policy);
            MonoBehaviour.CallStart(ads);
            MonoBehaviour.PassTime(1);
            Console.WriteLine("map " + load + ", loaded: btnRewards " + Shown(policy.btnRewards));
            // Stays empty on load 3, so that load only shows what Start and the waited second do.
            Action[] presses = new Action[0];
            if (load == 1)
            {
                presses = new Action[] { ads._CallserverGame, ads._ADS_LoadInterstitials, ads._ADS_ShowInterstitials,
                    ads._ADS_ShowBanners, ads._CP_LoadInterstitialsCP, ads._CP_ShowInterstitialsCP,
                    ads._CP_ShowInterstitialsCPMini, ads._ratebtn, ads._ppbtn };
            }
            if (load == 2)
            {
                presses = new Action[] { ads._CPonMapActive };
            }
            foreach (Action press in presses)
            {
                press();
                // press.Method.Name is the name of the pressed method, for example "_ppbtn".
                Console.WriteLine("map " + load + ", " + press.Method.Name + ": btnRewards " + Shown(policy.btnRewards));
            }
        }

        for (int load = 1; load <= 3; load++)
        {
            RateAndMiniCP win = new RateAndMiniCP();
            win.ratePanel = Hidden();
            win.ButtonNext = Hidden();
            win.ButtonReplay = Hidden();
            win.ButtonLater = Hidden();
            win.ratePanelShowCount = 2;
            winpopup popup = new winpopup();
            popup.popupclose = new GameObject();
            MonoBehaviour.CallStart(win);
            MonoBehaviour.CallStart(popup);
            // The tests see the last of these changes after four seconds, so five seconds leaves
            // every win-screen coroutine finished before printing.
            MonoBehaviour.PassTime(5);
            ShowWin(load, "loaded", win, popup);
            if (load == 3)
            {
                win.rateBtn();
                ShowWin(load, "rateBtn", win, popup);
                popup.nonAktif();
                ShowWin(load, "nonAktif", win, popup);
            }
        }
    }

    /// <summary>
    /// Prints the active state of all five watched objects on one line, so the output of each step
    /// can be compared with the one before.
    /// </summary>
    static void ShowWin(int load, string step, RateAndMiniCP win, winpopup popup)
    {
        Console.WriteLine("win " + load + ", " + step + ": ButtonNext " + Shown(win.ButtonNext) + ", ButtonReplay " + Shown(win.ButtonReplay)
            + ", ratePanel " + Shown(win.ratePanel) + ", ButtonLater " + Shown(win.ButtonLater) + ", popupclose " + Shown(popup.popupclose));
    }

    static GameObject Hidden()
    {
        GameObject hidden = new GameObject();
        hidden.SetActive(false);
        return hidden;
    }

    static string Shown(GameObject shown)
    {
        return shown.activeSelf ? "shown" : "hidden";
    }
}
