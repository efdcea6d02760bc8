/*
 * Chooses the steering input in the shared RCC_Settings: accelerometer (sensor), steering wheel
 * (sensor1) or neither (sensor2, and the default set in Start).
 */
using UnityEngine;

public class changecontroll : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void sensor()
    {
        // Every method writes both flags, so at most one input is enabled at a time.
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }

    public void sensor1()
    {
        RCC_Settings.Instance.useSteeringWheelForSteering = true;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
    }
    public void sensor2()
    {
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
    }
}
