/*
 * Drives whole levels through the stub engine and checks the game's rules in frame counts. Each
 * test builds a fresh scene with ParkingLevel, feeds it trigger contacts or button clicks,
 * advances time with Run, then reads the static flags and the scene objects. PlayerPrefs and the
 * UIController flags are static and shared by every test in the process.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static ParkingLevel;

public class GameTests
{
    [Fact]
    public void SensorsFollowOnlyTheCar()
    {
        var level = new ParkingLevel(true);
        var wall = new GameObject("Wall").AddComponent<Collider2D>();
        level.Contact("OnTriggerEnter2D", wall);
        // The wall has no Car tag, so neither sensor reacts to it.
        Assert.False(FrontParking.frontParking || BackParking.backParking);
        level.Contact("OnTriggerEnter2D", level.car);
        level.Contact("OnTriggerExit2D", wall);
        Assert.True(FrontParking.frontParking && BackParking.backParking);
        level.Contact("OnTriggerExit2D", level.car);
        Assert.False(FrontParking.frontParking || BackParking.backParking);
    }

    [Fact]
    public void ParkingInTheSlotForThreeSecondsCompletesTheLevel()
    {
        var level = new ParkingLevel(true);
        level.Contact("OnTriggerEnter2D", level.car);
        // 2.5 s is 150 frames. The car then leaves and re-enters, and a further 2.5 s alone does
        // not complete the level, so the parked time starts over.
        Run(2.5f);
        level.back.SendMessage("OnTriggerExit2D", level.car);
        Run(.1f);
        Assert.False(level.meter.activeSelf);
        level.back.SendMessage("OnTriggerEnter2D", level.car);
        Run(2.5f);
        // The meter shows while the car is parked, but completion needs more: 150 frames are not
        // enough, while 36 more frames, 3.1 s in all, are.
        Assert.True(level.meter.activeSelf);
        Assert.False(UIController.isLevelCompleted);
        Run(.6f);
        Assert.True(UIController.isLevelCompleted);

        // When the level is not a slot level, the same contact gives no completion within 600
        // frames.
        new ParkingLevel(false).Contact("OnTriggerEnter2D", level.car);
        Run(10);
        Assert.False(UIController.isLevelCompleted);
    }

    [Fact]
    public void SpendCashTakesItsCostAndGivesTheCarBackASecondLater()
    {
        // 699 is one below the 700 cost, so the button starts disabled and turns on within 6
        // frames once cash is 1000.
        PlayerPrefs.SetInt("TotalCash", 699);
        var level = new ParkingLevel(true).ShowContinueScreen();
        Assert.False(level.screen.SpendCash.interactable);
        PlayerPrefs.SetInt("TotalCash", 1000);
        Run(.1f);
        Assert.True(level.screen.SpendCash.interactable);
        level.screen.ButtonClicked("SpendCash");
        Assert.Equal("-700", level.screen.spendcashsprite.GetComponentInChildren<Text>().text);
        Assert.Equal(300, PlayerPrefs.GetInt("TotalCash"));
        Assert.Equal(1, PlayerPrefs.GetInt("Achievement_1"));
        // After 54 frames control is still off, and by 66 frames, past one second, it is back;
        // 1000 − 700 has already left 300.
        Run(.9f);
        Assert.False(level.player.canControl);
        Run(.2f);
        Assert.True(level.player.canControl && level.buttons.enabled && UIController.continueWithCash);
        Assert.False(level.screen.gameObject.activeSelf || level.screen.spendcashsprite.activeSelf);
    }

    [Fact]
    public void VideoGivesTheCarBackAtOnce()
    {
        var level = new ParkingLevel(true).ShowContinueScreen();
        level.screen.ButtonClicked("Video");
        Assert.True(level.player.canControl && level.buttons.enabled && UIController.continueWithCash);
        Assert.False(level.screen.gameObject.activeSelf);
    }

    [Fact]
    public void ExitFailsTheLevelHalfASecondLater()
    {
        var level = new ParkingLevel(true).ShowContinueScreen();
        level.screen.ButtonClicked("Exit");
        Assert.True(UIController.done);
        // The failure does not land within 24 frames but does within 36, so it comes about half a
        // second after Exit.
        Run(.4f);
        Assert.False(UIController.isLevelFailed);
        Run(.2f);
        Assert.True(UIController.isLevelFailed);
        Assert.False(level.screen.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(2, 3, 7, "03:07")]
    [InlineData(0, 12, 45, "12:45")]
    public void LevelEntryShowsBestTimeAndGreysStarsNotEarned(int stars, int minutes, int seconds, string bestTime)
    {
        PlayerPrefs.SetInt("Stars_0_4", stars);
        PlayerPrefs.SetInt("BestTimeMinutes_0_4", minutes);
        PlayerPrefs.SetInt("BestTimeSeconds_0_4", seconds);
        var entry = LevelEntry(4);
        Assert.Equal(bestTime, entry.bestScore.text);
        Assert.Equal(new[] { stars < 1, stars < 2, true }, entry.Stars.Select(s => s.color == Color.gray));
    }
}
