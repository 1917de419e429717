using UnityEngine;

/// <summary>
/// The steering mode is written to the shared RCC_Settings instance. steeringMode records the
/// choice: 1 wheel, 2 tilt, 3 neither.
/// </summary>
public class ChangeControl : MonoBehaviour {

    public static int ChangeControll;
    public static int steeringMode;
    /// <summary>
    /// Start always resets to steering-wheel input, whatever steeringMode holds.
    /// </summary>
    void Start () {
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = true;


    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void Stering()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = true;
        steeringMode = 1;
    }
    public void Tillt()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        steeringMode = 2;
    }
    public void RightLeft()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        steeringMode = 3;
    }
}
