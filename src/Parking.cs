/*
 * Fills the parking meter while both trigger flags and LevelOrganizer.ParkingSlotParking are true,
 * and marks the level completed once the meter passes 0.95.
 */
using UnityEngine;

public class Parking : MonoBehaviour
{
    float park;
    bool parked = false;
    GameSceneController gameSceneController;
private void Start()
    {
        park = 0;
        parked = false;
        gameSceneController = FindObjectOfType<GameSceneController>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!parked)
        {
            if (FrontParking.frontParking == true && BackParking.backParking == true)
            {
                if (LevelOrganizer.ParkingSlotParking == true)
                {
                    // Closes a deltaTime share of the gap to 1; at 60 fps, getting past 0.95 takes
                    // about 180 frames, roughly 3 seconds.
                    park = Mathf.Lerp(park, 1, Time.deltaTime);
                    gameSceneController.ParkingMeterValue.rectTransform.localScale = new Vector3(park, 1f, 1f);
                    gameSceneController.ParkingMeterValue.transform.parent.gameObject.SetActive(true);
                }
                else
                {
                    // Keeps the current progress and skips the completion check.
                    return;
                }
            }
            else
            {
                // Losing either trigger resets progress to zero.
                park = 0;
                gameSceneController.ParkingMeterValue.transform.parent.gameObject.SetActive(false);
            }
            if (park > 0.95f)
            {
                Debug.Log("Level completed with parking");
                // Stops later updates, so completion is reported once.
                parked = true;
                UIController.isLevelCompleted = true;
            }
        }
    }
}
