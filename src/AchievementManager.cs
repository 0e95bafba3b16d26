/*
 * Adds one to a per-id achievement counter kept in PlayerPrefs.
 */
using UnityEngine;

public class AchievementManager
{
    public void updateAchievement(int id)
    {
        PlayerPrefs.SetInt("Achievement_" + id, PlayerPrefs.GetInt("Achievement_" + id) + 1);
    }
}
