/*
 * Reads the player's total cash from PlayerPrefs under the TotalCash key.
 */
using UnityEngine;

public class ScoreManager
{
    public int totalCashEarned;

    public int getTotalCashEarned()
    {
        return PlayerPrefs.GetInt("TotalCash");
    }
}
