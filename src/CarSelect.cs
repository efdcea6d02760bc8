/*
 * Lets the player browse three cars and unlock two of them with points. Next and Pre move the
 * static Select index within 0 to 2. Update then shows the matching car every frame and enables
 * the select button only when that car is free or its unlock flag is saved in PlayerPrefs. Select
 * is static, so GlobalCar can read it after the scene changes.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarSelect : MonoBehaviour
{
  public GameObject WhiteBmw;
    public GameObject SportsCar;
    public GameObject lock1;
    public GameObject lock2;
    public GameObject Bugati;
    public GameObject msg;
    public UnityEngine.UI.Button selelctbu;
    /// <summary>
    /// GlobalCar.Start reads this in the race scene. It starts at 0 and keeps its value for the
    /// whole run, but not across launches.
    /// </summary>
    public static int Select;
    public int back;
    
    public int SelectLevel;

    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
       
        if (Select == 0)
        {
            WhiteBmw.SetActive(true);
            SportsCar.SetActive(false);
            Bugati.SetActive(false);
            selelctbu.interactable =true;

        }
        if (Select == 1)
        {
            WhiteBmw.SetActive(false);
            SportsCar.SetActive(true);
            Bugati.SetActive(false);
            selelctbu.interactable = false;
            // A saved "btnfalse" under "btnfalse1" marks car 1 as bought. Nothing in this class
            // shows lock1 again once it is hidden.
            if (PlayerPrefs.GetString("btnfalse1") == "btnfalse")
            {
                selelctbu.interactable = true;
                lock1.SetActive(false);
            }

        }
        if (Select == 2)
        {
            WhiteBmw.SetActive(false);
            SportsCar.SetActive(false);
            Bugati.SetActive(true);
            selelctbu.interactable = false;
            if (PlayerPrefs.GetString("btnfalse2") == "btnfalse3")
            {
                selelctbu.interactable = true;
                lock2.SetActive(false);
            }
        }

    }
    
    public  void Next()
    {
        // Keeps Select at most 2; for example, at 2 Next does nothing.
        if ((Select>=0)&& (Select < 2))
        {
            Select++;
        }
    }
    public void Pre()
    {
        if (Select > 0)
        {
            Select--;
        }
    }
    public void ChangeCar()
    {
        SceneManager.LoadScene("ModeSelection");
    }
    public void Back()
    {
        if(HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
        }
        SceneManager.LoadScene("Menu");
    }
    public void Unlock1()
    {
        // Needs at least 500 points but charges 10, so with 600 the total becomes 590 and is saved
        // under "xp".
        if(score.TotalScore>=500)
        {
            selelctbu.interactable = true;
            lock1.SetActive(false);
            score.TotalScore -= 10;
            PlayerPrefs.SetString("btnfalse1", "btnfalse");
            PlayerPrefs.SetInt("xp", score.TotalScore);
       }
       else
        {
            msg.SetActive(true);
            // Hides the not-enough-points message after one second of scaled time.
            Invoke("delay",1.0f);
        }
    }
    public void Unlock2()
    {
        if (score.TotalScore >= 1000)
        {
            selelctbu.interactable = true;
            lock2.SetActive(false);
            score.TotalScore -= 20;
            PlayerPrefs.SetString("btnfalse2", "btnfalse3");
            PlayerPrefs.SetInt("xp", score.TotalScore);
        }
        else
        {
            msg.SetActive(true);
            Invoke("delay", 1.0f);
        }
    }
    void delay()
    {
        msg.SetActive(false);
    }
}
