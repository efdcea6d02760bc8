/*
 * Shows a consent panel until the player answers, passes the answer to Heyzap and saves it under
 * "LoadPanel" as 1 for yes or 2 for no.
 */
using Heyzap;
using UnityEngine;

public class PanelScript : MonoBehaviour
{

    public GameObject mainscript;
    public GameObject startPanel;

    private bool isGdprConsentGiven;

    // Use this for initialization
    void Start()
    {
        
        // A value of 1 hides the panel and enables mainscript, and 2 shows the panel again. An
        // unset key (0) leaves both objects as they were placed in the scene.
        if (PlayerPrefs.GetInt("LoadPanel") == 1)
        {
            mainscript.SetActive(true);
            startPanel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LoadPanel") == 2)
        {
            startPanel.SetActive(true);
        }
    }

    public void Yes()
    {
        mainscript.SetActive(true);
        startPanel.SetActive(false);
        
        isGdprConsentGiven = true;
        HeyzapAds.SetGdprConsent(isGdprConsentGiven);
        PlayerPrefs.SetInt("LoadPanel", 1);
    }
    public void NO()
    {
        mainscript.SetActive(true);
        startPanel.SetActive(false);

        isGdprConsentGiven = false;
        HeyzapAds.SetGdprConsent(isGdprConsentGiven);
        PlayerPrefs.SetInt("LoadPanel", 2);
    }
}
