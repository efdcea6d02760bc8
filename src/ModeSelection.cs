/*
 * Picks the race mode. Start hides the banner and unpauses audio; the buttons then load Level1 or
 * Level2 after showing a loading object, or return to car selection after an optional
 * interstitial.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ModeSelection : MonoBehaviour
{
    public GameObject loading;
    public GameObject music;
    

    // Use this for initialization
    void Start ()
    {
        HZBannerAd.Hide();
        AudioListener.pause = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    public void oneway()
    {
        loading.SetActive(true);
        music.SetActive(false);
        // The scene load runs a moment later through Invoke, after loading is shown and the music
        // is turned off.
        Invoke("Delay", 0.01f);
    }

    public void Twoway()
    {
        loading.SetActive(true);
        music.SetActive(false);
        Invoke("Delay1", 0.01f);
    }

    public void back()
    {
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
        }
        SceneManager.LoadScene("car selection");
    }

    void Delay()
    {
        SceneManager.LoadScene("Level1");
    }
    void Delay1()
    {
        SceneManager.LoadScene("Level2");
    }
   
}
