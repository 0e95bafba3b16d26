using UnityEngine;

public class LevelOrganizer : MonoBehaviour
{
    public static bool ParkingSlotParking;
    // Set in the level's scene.
    public bool parkingSlotLevel;

    private void Start()
    {
        ParkingSlotParking = parkingSlotLevel;
    }
}
