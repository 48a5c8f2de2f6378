/*
 * Covers play inside a level: pausing and resuming through timeScale, Replay and Continue loading
 * a level two seconds after the press, and, past level 30, the coming-soon dialog's menu with its
 * exit dialog, bike selection and quit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void ThePauseButtonAndEscapePauseAndResumeGoesOn()
    {
        StartLevel();
        Run("click 1216 648");
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(Find("Pause"));
        Run("press Resume", "wait 0.1");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Find("Pause"));
        Run("key Escape", "wait 0.1");
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(Find("Pause"));
    }

    [Fact]
    public void ReplayStartsTheLevelAgainTwoSecondsLaterAndMenuGoesBackToTheMenu()
    {
        StartLevel();
        // Riding a second moves the bike, so finding it back at x = -18 shows the level restarted
        // from its start.
        Run("down 1000 300", "wait 1", "up 1000 300", "click 1216 648", "press Replay", "wait 1.9");
        Assert.Null(Find("Level1(Clone)"));
        Run("wait 0.2");
        Assert.Equal(-18f, Find("bike").transform.position.x);
        Run("click 1216 648", "press Menu", "wait 0.1");
        Assert.NotNull(Find("Main dialog"));
    }

    [Fact]
    public void ContinueStartsTheNextLevelTwoSecondsLater()
    {
        StartLevel();
        Finish();
        Run("press Continue", "wait 1.9");
        Assert.Null(Find("Level2(Clone)"));
        Run("wait 0.2");
        Assert.Equal("2", Text("level", "hud"));
    }

    [Fact]
    public void AfterLevelThirtyTheComingSoonDialogOpensTheInGameMenu()
    {
        PlayerPrefs.SetString("Level", string.Join(",", Enumerable.Range(1, 30)));
        Restart(keepProgress: true);
        Run("press Race", "wait 0.1");
        InGameMenu();
        // On the in-game menu the click at 640,216 opens the exit dialog; the next two clicks
        // leave both dialogs, ending on the level selection.
        Run("click 640 216", "wait 0.1");
        Assert.NotNull(Find("ExidDialog(Clone)"));
        Run("click 768 108", "click 640 504", "wait 0.1");
        Assert.Null(Find("ExidDialog(Clone)"));
        Assert.Null(Find("MainMenu(Clone)"));
        Assert.NotNull(Find("LevelSelection(Clone)"));
        InGameMenu();
        Run("click 640 360", "wait 0.1");
        Assert.NotNull(Find("BikeSelection(Clone)"));
        Run("key Escape", "press Race", "wait 0.1");
        InGameMenu();
        // This time the exit dialog's click at 512,108 quits the game.
        Run("click 640 216", "click 512 108");
        Assert.True(Engine.quit);
    }

    /// <summary>From the level selection: level 30 finished, Continue, the coming-soon dialog's menu button.</summary>
    static void InGameMenu()
    {
        // Five pages forward and the fifth tile, x=1152, reach level 30, the last one.
        for (int page = 1; page <= 5; page++) Run("click 1216 72", "wait 0.6");
        Run("click 1152 360", "click 640 360", "wait 0.5");
        Finish();
        // 2.1 seconds covers the two-second delay before the next level would load.
        Run("press Continue", "wait 2.1");
        Assert.NotNull(Find("ComingSoon Dialog(Clone)"));
        Run("click 640 288", "wait 0.1");
        Assert.NotNull(Find("MainMenu(Clone)"));
    }
}
