/*
 * Handles the race's pause, exit-confirmation, restart and next-level buttons, and several of them
 * first show a Heyzap ad if one is available. Restart, Yes and next each load a scene and then set
 * time scale back to 1, clear LapTimeManager.counter and unpause audio, undoing what pause set.
 * Each of those three paths also reads the stored "xp" value into totalscore.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ChartboostSDK;
using Heyzap;

public class levelmaneger : MonoBehaviour
{


    void Start()
    {
		HZIncentivizedAd.Fetch();

        AudioListener.pause = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
	public GameObject GameExit;
	public GameObject GamePause;
	public int totalscore;
	
	
	public void pause()
    {
		
    if(HZInterstitialAd.IsAvailable())
    {
		HZInterstitialAd.Show ();
    }

		GamePause.SetActive(true);
		// Slows the game to one percent speed rather than stopping it, so anything driven by
		// scaled time barely moves while the pause menu is open.
		Time.timeScale = 0.01F;
        AudioListener.pause = true;
    }
             
 public void Resume()
    {
		GamePause.SetActive(false);
		Time.timeScale = 1;
        AudioListener.pause = false;
    }
public void Restart()
    {
		if(HZIncentivizedAd.IsAvailable())
        {
		HZIncentivizedAd.Show ();
        }
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		Time.timeScale = 1;
		LapTimeManager.counter =0;
		
		// collisio has already added this run's score to the stored xp.
		totalscore = PlayerPrefs.GetInt ("xp");
		PlayerPrefs.SetInt("xp",totalscore);
		
        AudioListener.pause = false;
    }
public void MainMenu()
    {
		GameExit.SetActive(true);
    }
public void No()
    {
		GameExit.SetActive(false);
    }
public void Yes()
    {
    if(HZInterstitialAd.IsAvailable())
    {
		HZInterstitialAd.Show ();
    }
		SceneManager.LoadScene("Menu");
		
		totalscore = PlayerPrefs.GetInt ("xp");
		PlayerPrefs.SetInt("xp",totalscore);
		
		
		Time.timeScale = 1;
		LapTimeManager.counter =0;
        AudioListener.pause = false;
    }
	
public void next()
    {
		if(HZIncentivizedAd.IsAvailable())
        {
		HZIncentivizedAd.Show ();
        }
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
		// LoadScene finishes on a later frame, so the active scene is still the current one here;
		// from index 2 this loads scene 3 and saves "3".
		int newlevel = (SceneManager.GetActiveScene().buildIndex + 1);
		PlayerPrefs.SetString("savedlevel", newlevel.ToString());
		
		totalscore = PlayerPrefs.GetInt ("xp");
		PlayerPrefs.SetInt("xp",totalscore);
		
		Time.timeScale = 1;
		LapTimeManager.counter =0;
        AudioListener.pause = false;
    }
						 	 


}
