/*
 * Runs the main menu. Start prepares Chartboost and Heyzap ads, shows a top banner and undoes the
 * pause left by a race; the buttons then lead to scene loads, store pages, the exit dialog and the
 * ad consent panel. A yes to consent is remembered in PlayerPrefs so the panel stays hidden later.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    
    public GameObject gameexit;
    public GameObject paneloff;
   private bool isGdprConsentGiven;

    void Start()
    {
        
        ChartboostSDK.CBExternal.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZIncentivizedAd.Fetch();
        HZBannerAd.ShowWithOptions(new HZBannerShowOptions
        {
            Position = HZBannerShowOptions.POSITION_TOP
        });
        // collisio slows time to 0.01 and pauses audio on a loss, and both settings outlive scene
        // loads, so they are restored here.
        Time.timeScale = 1f;
        AudioListener.pause = false;
        if (PlayerPrefs.GetString("Panel1") == "Panel2")
        {
            paneloff.SetActive(false);
        }
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
            gameexit.SetActive(true);
        }
    }

    public void play()
    {
        SceneManager.LoadScene("car selection");
    }
    
    public void moregames ()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void feedback()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=com.example.city_car_racing_highway_rush_rider");
    }
    

    public void Yes()
    {
        Application.Quit();
    }
    public void No()
    {
        gameexit.SetActive(false);
    }
    public void Panelyes()
    {
        paneloff.SetActive(false);
        // Only a yes answer is saved, so after Panelno the panel shows again on the next Start.
        PlayerPrefs.SetString("Panel1","Panel2");
        isGdprConsentGiven = true;
        HeyzapAds.SetGdprConsent(isGdprConsentGiven);
    }
    public void Panelno()
    {
        isGdprConsentGiven = false;
        HeyzapAds.SetGdprConsent(isGdprConsentGiven);
        paneloff.SetActive(false);
    }
}
