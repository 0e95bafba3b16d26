/*
 * Plays the game-over voice through its assigned AudioSource when asked.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
    public AudioSource gameOverVoice;

    public void PlayGameOverVoice()
    {
        gameOverVoice.Play();
    }
}
