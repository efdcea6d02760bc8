// Stand-in for the car controller's shared settings object: the two steering flags that the game
// writes.
public class RCC_Settings
{
    public static readonly RCC_Settings Instance = new RCC_Settings();
    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
