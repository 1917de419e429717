// Stand-in for the car-controller asset: only the settings flags that ChangeControl writes and the
// controller component that trigger switches off. No driving.
using UnityEngine;

public class RCC_Settings
{
    public static readonly RCC_Settings Instance = new();
    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}

public class RCC_CarControllerV3 : MonoBehaviour { }
