/*
 * Hides the assigned popupclose object when nonAktif is called.
 */
using CalriLix.Game.Common;
using UnityEngine;
using UnityEngine.UI;



public class winpopup : MonoBehaviour
{
    public GameObject popupclose;
    
    public void nonAktif()
    {
        popupclose.gameObject.SetActive(false);
    }
}
