using UnityEngine;

/// <summary>
/// The steering mode is written to the shared RCC_Settings instance. abc records the choice: 1
/// wheel, 2 tilt, 3 neither.
/// </summary>
public class ChangeControl : MonoBehaviour {

    public static int ChangeControll;
    public static int abc;
    /// <summary>
    /// Start always resets to steering-wheel input, whatever abc holds.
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
        abc = 1;
    }
    public void Tillt()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        abc = 2;
    }
    public void RightLeft()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        abc = 3;
    }
}
