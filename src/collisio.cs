/*
 * Handles the player car's race events. Passing a scoreex trigger adds a point to both on-screen
 * counts and to the saved "xp". Touching an Enemycar shows the lose screen and, a second later,
 * pauses audio and slows time, while reaching Won shows the win screen. Inside a Walls trigger the
 * timer object shows, and Update ends the race once LapTimeManager.counter reaches 2; leaving the
 * trigger resets that counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class collisio : MonoBehaviour {

    public GameObject score;
    public GameObject youlose;
    public GameObject score12;
    public GameObject timer;
    public GameObject youwon;
    public int count;
    public int count12;
    public AudioSource overtake;

    // Use this for initialization
    void Start () {
        // Replaces the inspector value with this object's own AudioSource.
        overtake = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
        // Runs every frame while counter equals 2, and stops matching once the counter moves past
        // 2 or is reset.
        if (LapTimeManager.counter == 2)
        {
            youlose.SetActive(true);
            Time.timeScale = 0.01f;
        }
    }

    private void OnCollisionEnter(Collision obj)
    {
        if (obj.gameObject.tag == "Enemycar")
        {
            Debug.Log("youlose");
            youlose.SetActive(true);
            Invoke("delay", 1.0f);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "scoreex")
        {
            count += 1;
            count12 += 1;
            // Adds the overtake to the point total that CarSelect saves under "xp".
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 1);
            overtake.Play();
            score.GetComponent<Text>().text = "" + count;
            score12.GetComponent<Text>().text = "" + count12;
        }
        if(other.gameObject.tag == "Walls")
        {
            timer.SetActive(true);
            Debug.Log("Enter:"+LapTimeManager.counter);
        }
        if(other.gameObject.tag == "Won")
        {
            youwon.SetActive(true);
            
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Walls")
        {
            timer.SetActive(false);
            LapTimeManager.counter = 0;
            Debug.Log("Exit:" + LapTimeManager.counter);
        }
    }

    void delay()
    {
        AudioListener.pause = true;
        Time.timeScale = 0.01f;
    }

}
