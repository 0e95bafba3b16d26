/*
 * Fills a level's info card each time it is enabled. It reads the star count and best time saved
 * for the selected mission and this level number from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelDetails : MonoBehaviour {
	public Text bestScore;
	public Image[] Stars;

	public int levelNo;
	// Use this for initialization
	void Start () {
	}
	void OnEnable() {
        int stars = PlayerPrefs.GetInt("Stars_" + Singleton<GameController>.Instance.SelectedMission + "_" + levelNo.ToString(), 0);
		// Greys out unearned stars: 2 greys index 2, 1 greys indexes 2 and 1, and 0 greys all
		// three. Any other count, such as 3, leaves all colours unchanged, and the array needs at
		// least three images.
		if (stars == 2) {
			Stars [2].color = Color.gray;
		} 
		if (stars == 1) {
			Stars [2].color = Color.gray;
			Stars [1].color = Color.gray;
		} 
		if (stars == 0) {
			Stars [2].color = Color.gray;
			Stars [1].color = Color.gray;
			Stars [0].color = Color.gray;
		}
        int bestSeconds = PlayerPrefs.GetInt("BestTimeSeconds_" + Singleton<GameController>.Instance.SelectedMission + "_" + levelNo.ToString(), 0);
        int bestMinutes = PlayerPrefs.GetInt("BestTimeMinutes_" + Singleton<GameController>.Instance.SelectedMission + "_" + levelNo.ToString(), 0);

        // Pads each part below 10 with a zero, so 5 minutes 7 seconds shows 05:07 and 12 minutes 3
        // seconds shows 12:03; with nothing saved both default to 0 and read 00:00.
        if (bestMinutes<10 && bestSeconds<10)
            bestScore.text = "0" + bestMinutes + ":"+ "0" + bestSeconds;
        else if ( bestMinutes < 10)
            bestScore.text = "0" + bestMinutes + ":" + bestSeconds;
        else if (bestSeconds < 10)
            bestScore.text = bestMinutes+ ":"+ "0" + bestSeconds;
        else

             bestScore.text = bestMinutes + ":" + bestSeconds;
		

	}
	// Update is called once per frame
	void Update () {
	
	}
}
