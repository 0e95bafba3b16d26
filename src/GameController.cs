using UnityEngine;

public class GameController : MonoBehaviour
{
    public int SelectedMission;
    public AchievementManager achievementManager = new();
    public ScoreManager scoreManager = new();
    // Set in the scene; may be missing.
    public SoundController soundController;
}
