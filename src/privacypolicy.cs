/*
 * Counts starts in PlayerPrefs while the stored PPPanel value is 0 and shows btnRewards once the
 * count exceeds showRateAfterGameOver; the count is never reset here, so the button shows on every
 * later start.
 */
using CalriLix.Game.Common;
using UnityEngine;
using UnityEngine.UI;

public class privacypolicy : MonoBehaviour
{
    public GameObject btnRewards;
    private int PPpanel;
    private int gamesPlayed;
    public int showRateAfterGameOver = 2;
    // Start is called before the first frame update
    private void Start()
    {
        PPpanel = PlayerPrefs.GetInt("PPPanel");
        gamesPlayed = PlayerPrefs.GetInt("btnrewards");
        if (PPpanel == 0)
        {
            gamesPlayed++;
            if (gamesPlayed > showRateAfterGameOver)
            {
                btnRewards.SetActive(true);
            }
            PlayerPrefs.SetInt("btnrewards", gamesPlayed);
        }
        

    }
    
}
