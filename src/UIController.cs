using UnityEngine;

public class UIController : MonoBehaviour
{
    public static bool isLevelCompleted, isLevelFailed, continueWithCash, done;

    private void Start()
    {
        // The flags are static and outlive a scene load, so clear them on start.
        isLevelCompleted = isLevelFailed = continueWithCash = done = false;
    }
}
