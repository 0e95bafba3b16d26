// Stand-in for the Realistic Car Controller asset: the car's controller and its on-screen buttons,
// with only the members the scripts set.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl = true, engineRunning = true;
    public float brakeInput;
}

public class RCC_MobileButtons : MonoBehaviour { }
