using UnityEngine;
using UnityEngine.UI;

public class GameSceneController : MonoBehaviour
{
    public Image ParkingMeterValue;

    // Stops the car, not time: the continue screen's waits still end.
    public void Pause()
    {
        RCC_CarControllerV3 player = FindObjectOfType<RCC_CarControllerV3>();
        player.canControl = false;
        player.engineRunning = false;
        player.brakeInput = 1;
    }
}
