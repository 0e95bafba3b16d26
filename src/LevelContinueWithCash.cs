/*
 * Runs the continue-or-quit panel shown when the car has stopped. The Spend Cash button is enabled
 * only while the saved total covers the price. The button handler has three paths: resume the car
 * after an ad, resume it after deducting cash, or fail the level. Each path sets a static
 * UIController flag for other code to read, and each ends by deactivating this panel.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LevelContinueWithCash : MonoBehaviour
{
    UIController uiController;
    RCC_CarControllerV3 player;
    /// <summary>
    /// Price of a continue; Start overwrites it with 700, so any value set in the Inspector is
    /// replaced.
    /// </summary>
    public int cash;
    public Button watchVideo;
    public Button SpendCash;
    public GameObject spendcashsprite;
    GameSceneController gameSceneController;
    void Start()
    {
        // Each lookup takes the first active object of that type found in the scene, and the
        // button handlers rely on these references.
        this.uiController = (UIController)FindObjectOfType(typeof(UIController));
        this.player = (RCC_CarControllerV3)FindObjectOfType(typeof(RCC_CarControllerV3));
        this.gameSceneController= (GameSceneController)FindObjectOfType(typeof(GameSceneController));
        Debug.Log("staring contine screen");
       cash = 700;
    }
   
    
  
    // Update is called once per frame
    void Update()
    {
        // Checked every frame so the button follows the saved total, which the SpendCash path
        // lowers: with 1000 saved the button is on, and after spending it drops to 300 and the
        // button turns off.
        if (PlayerPrefs.GetInt("TotalCash") >= cash)
        {
            SpendCash.interactable = true;
        }
        else
            SpendCash.interactable = false;
    }

    /// <summary>
    /// Receives the button's name string from the UI event; any name other than the three cases
    /// only prints a message.
    /// </summary>
    public void ButtonClicked(string buttonName)
    {
       
        switch (buttonName)
        {


            case "Video":
                {

                    GoogleMobileAdsImplement adController = FindObjectOfType<GoogleMobileAdsImplement>();
                    if (adController != null)
                    {
                        adController.ShowInterstitial();
                    }
                    Debug.Log("watch video");
                    Debug.Log("gameObject .name" + gameObject.name);
                    // Restores the touch controls and releases the brake at once, unlike the cash
                    // path, which waits for its coroutine.
                    uiController.GetComponent<RCC_MobileButtons>().enabled = true;
                    player.brakeInput = 0;
                    player.engineRunning = true;
                    player.canControl = true;
                   UIController.continueWithCash = true;
                    gameObject.SetActive(false);
                    break;
                }
            case "SpendCash":
                {
                  
                    // Started by name, so renaming the Cash method stops it from running; the
                    // panel stays up for its one-second delay while the cost sprite shows.
                    StartCoroutine("Cash");
                    Singleton<GameController>.Instance.achievementManager.updateAchievement(1);
                    spendcashsprite.GetComponentInChildren<Text>().text="-"+cash;
                  
                    spendcashsprite.SetActive(true);
                    // Deducts from the score manager's total, e.g. 1000 - 700 = 300, then saves it
                    // under the same TotalCash key that Update checks.
                    Singleton<GameController>.Instance.scoreManager.totalCashEarned = Singleton<GameController>.Instance.scoreManager.getTotalCashEarned() - cash;
                   
                    PlayerPrefs.SetInt("TotalCash", Singleton<GameController>.Instance.scoreManager.totalCashEarned);
                    Debug.Log("spend cash");
                    Debug.Log("gameObject .name" + gameObject.name);

                    UIController.continueWithCash = true;

                    break;
                }
            case "Exit":
                {
                    gameSceneController.Pause();
                    // The failure flag and the panel hide come half a second later through the
                    // LevelFailed coroutine, also looked up by name.
                    StartCoroutine("LevelFailed");
                      
             
                    if (Singleton<GameController>.Instance.soundController)
                    {
                        Singleton<GameController>.Instance.soundController.PlayGameOverVoice();
                    }
                    UIController.done = true;
                    break;
                }
            default:
                {
                    print("default");
                    break;
                }
        }
    }

    IEnumerator LevelFailed()
    {
        Debug.Log("level is failing");
        yield return new WaitForSeconds(.5f);
        UIController.isLevelFailed = true;
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// Keeps the panel and the cost sprite visible for one second so the deduction is seen before
    /// driving resumes, then hides both.
    /// </summary>
    IEnumerator Cash()
    {
        Debug.Log("spengin cash");

        yield return new WaitForSeconds(1f);
        uiController.GetComponent<RCC_MobileButtons>().enabled = true;
        player.brakeInput = 0;
        player.engineRunning = true;
        player.canControl = true;

        this.gameObject.SetActive(false);
        spendcashsprite.SetActive(false);
    }
}
