/*
 * Toggles the settings panel while swapping which of the two buttons sb1 and sb2 is visible, shows
 * the ad info panel and opens the privacy policy page.
 */
using UnityEngine;

public class Settings : MonoBehaviour
{
    public GameObject settingpanle;
    public GameObject HEyzappanel;
    public GameObject sb1;
    public GameObject sb2;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    public void setting()
    {
        // setting and setting1 are mirror images, so each button undoes the other.
        settingpanle.SetActive(true);
        sb1.SetActive(false);
        sb2.SetActive(true);
    }
    public void setting1()
    {
        settingpanle.SetActive(false);
        sb1.SetActive(true);
        sb2.SetActive(false);
    }
    public void Adsinfo()
    {
        HEyzappanel.SetActive(true);
    }
    public void privcy()
    {
        Application.OpenURL("https://privacy.example/privacy-policy");
    }
}
