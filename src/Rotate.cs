using UnityEngine;

public class Rotate : MonoBehaviour
{

    public int speed = 5;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns by speed degrees per frame, so the rate depends on frame rate: 5 at 60 fps is 300
        // degrees a second.
        transform.Rotate (speed,0 ,0 );
    }
}
