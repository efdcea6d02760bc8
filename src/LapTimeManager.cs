/*
 * Counts elapsed scaled time in tenths, seconds and minutes in static fields, and raises the
 * static counter each second for collisio to read.
 */
using UnityEngine;

public class LapTimeManager : MonoBehaviour
{
    public static int MinuteCount;
    public static int SecondCount;
    public static float MiliCount;
    public static string MiliDisplay;
    public GameObject Youlose;
    public static int counter;
    

    // Update is called once per frame
    void Update()
    {
        
        // Adds ten units per second of scaled time, so a tick passes about once a second.
        MiliCount += Time.deltaTime * 10f;
       
        MiliDisplay = MiliCount.ToString("0");
        if (MiliCount >= 10)
        {
            MiliCount = 0;
            SecondCount += 1;
            counter += 1;
        }
        
        if (SecondCount >= 60)
        {
            SecondCount = 0;
            MinuteCount += 1;
        }
    }
    
}
