// The start: does the engine's part (builds the scenes, runs frames, sends contacts).
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ParkingLevel
{
    public Collider2D car;
    public RCC_CarControllerV3 player;
    public RCC_MobileButtons buttons;
    public GameObject meter, front, back;
    public LevelContinueWithCash screen;

    /// <summary>
    /// Clears the scene and builds one level: the car, the controllers, the parking meter, both
    /// sensors and a hidden continue screen. It then runs one frame, so each enabled behaviour on
    /// an active object gets Start, and LevelOrganizer copies parkingSlotLevel into its static
    /// flag.
    /// </summary>
    public ParkingLevel(bool parkingSlotLevel)
    {
        Engine.NewScene();
        player = Add<RCC_CarControllerV3>("Car");
        // BackParking reacts only to colliders whose object carries this tag.
        player.gameObject.tag = "Car";
        car = player.gameObject.AddComponent<Collider2D>();
        var sound = Add<SoundController>("GameOverVoice");
        sound.gameOverVoice = sound.gameObject.AddComponent<AudioSource>();
        Add<GameController>("GameController").soundController = sound;
        buttons = Add<UIController>("UIController").gameObject.AddComponent<RCC_MobileButtons>();
        Add<GoogleMobileAdsImplement>("Ads");
        var meterValue = Add<Image>("ParkingMeterValue");
        // The value image is parented under ParkingMeter, so meter holds the object whose
        // visibility the tests check.
        meterValue.transform.parent = (meter = new GameObject("ParkingMeter")).transform;
        Add<GameSceneController>("GameSceneController").ParkingMeterValue = meterValue;
        Add<LevelOrganizer>("LevelOrganizer").parkingSlotLevel = parkingSlotLevel;
        Add<Parking>("Parking");
        front = Add<FrontParking>("FrontParking").gameObject;
        back = Add<BackParking>("BackParking").gameObject;
        screen = Add<LevelContinueWithCash>("ContinueScreen");
        screen.SpendCash = Add<Button>("SpendCash");
        screen.spendcashsprite = new GameObject("spendcashsprite");
        Add<Text>("Text").transform.parent = screen.spendcashsprite.transform;
        screen.spendcashsprite.SetActive(false);
        // The screen starts inactive, so its components get no Start until it is shown.
        screen.gameObject.SetActive(false);
        Run(1 / 60f);
    }

    /// <summary>
    /// Each part gets its own GameObject, and the GameObject constructor adds that object to the
    /// current scene.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Plays the physics engine's part: sends a trigger message such as OnTriggerEnter2D, with the
    /// collider, to the front sensor and then to the back one.
    /// </summary>
    public void Contact(string message, Collider2D collider)
    {
        front.SendMessage(message, collider);
        back.SendMessage(message, collider);
    }

    // As a failed run does: the car stops, its buttons go off and the continue screen shows.
    public ParkingLevel ShowContinueScreen()
    {
        Object.FindObjectOfType<GameSceneController>().Pause();
        buttons.enabled = false;
        screen.gameObject.SetActive(true);
        // One frame lets the now active screen's components get Start, after the OnEnable that
        // SetActive sent.
        Run(1 / 60f);
        return this;
    }

    /// <summary>
    /// Builds a separate scene with one level entry, created inactive so that levelNo, bestScore
    /// and Stars are set before SetActive(true) sends OnEnable to LevelDetails.
    /// </summary>
    public static LevelDetails LevelEntry(int levelNo)
    {
        Engine.NewScene();
        Add<GameController>("GameController");
        var entry = new GameObject("Level");
        entry.SetActive(false);
        var details = entry.AddComponent<LevelDetails>();
        details.levelNo = levelNo;
        details.bestScore = entry.AddComponent<Text>();
        details.Stars = new[] { Add<Image>("Star"), Add<Image>("Star"), Add<Image>("Star") };
        entry.SetActive(true);
        return details;
    }

    /// <summary>
    /// Advances by whole 60 fps frames after rounding seconds × 60: 2.5 s gives 150 frames and 0.1
    /// s gives 6, while anything under 1/120 s runs none.
    /// </summary>
    public static void Run(float seconds)
    {
        for (int frame = 0; frame < System.Math.Round(seconds * 60); frame++)
            Engine.Frame(1 / 60f);
    }

    /// <summary>
    /// Plays one scripted run: the first argument names the continue-screen button, and each later
    /// key=value argument seeds an int preference, for example TotalCash=1000.
    /// </summary>
    static void Main(string[] args)
    {
        foreach (var pair in args.Skip(1).Select(a => a.Split('=')))
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        var level = new ParkingLevel(true);
        level.Contact("OnTriggerEnter2D", level.car);
        // Nothing but UIController.isLevelCompleted ends this frame loop.
        while (!UIController.isLevelCompleted)
            Run(1 / 60f);
        level.ShowContinueScreen();
        level.screen.ButtonClicked(args.FirstOrDefault());
        Run(1);
        Debug.Log($"TotalCash {PlayerPrefs.GetInt("TotalCash")}, continueWithCash {UIController.continueWithCash}, done {UIController.done}, isLevelFailed {UIController.isLevelFailed}");
        var entry = LevelEntry(1);
        Debug.Log($"level 1: best time {entry.bestScore.text}, {entry.Stars.Count(s => s.color != Color.gray)} stars");
    }
}
