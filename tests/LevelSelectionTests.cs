/*
 * Checks the level selection screen: locks and trophies read from saved progress, paging the tile
 * strip, and a tap on a tile opening the help screen, which starts the level or goes back on
 * Escape. Saved progress is a comma-separated list of open levels under "Level" plus a trophy
 * count under each level's number.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
    [Fact]
    public void LocksAndTrophiesFollowSavedProgress()
    {
        // Levels 1 to 3 are open with three, two and one trophies, and level 4 stays locked.
        PlayerPrefs.SetString("Level", "1,2,3");
        PlayerPrefs.SetInt("1", 3);
        PlayerPrefs.SetInt("2", 2);
        PlayerPrefs.SetInt("3", 1);
        Restart(keepProgress: true);
        Run("press Race", "wait 0.1");
        Assert.Equal(on, Trophies(1));
        Assert.Equal(new[] { "trophy on", "trophy on", "trophy off" }, Trophies(2));
        Assert.Equal(new[] { "trophy on", "trophy off", "trophy off" }, Trophies(3));
        Assert.Null(Find("lock", "level3"));
        Assert.NotNull(Find("lock", "level4"));
        Assert.Equal("", Find("number", "level4").GetComponent<GUIText>().text);
    }

    [Fact]
    public void NextAndBackPageTheStripAndALockedTileDoesNothing()
    {
        // The top-row buttons at x=1216 and x=64 page forward and back; one page forward puts the
        // strip at about x=2.
        Run("press Race", "wait 0.1", "click 1216 72", "wait 1");
        Assert.InRange(Find("strip").transform.position.x, 1.99f, 2.05f);
        Run("click 64 72", "wait 1", "click 64 72", "wait 1");
        Assert.InRange(Find("strip").transform.position.x, 3.03f, 3.07f);
        // Tiles stand 256 pixels apart from x=128, five to a page, so x=384 is level 2, locked on
        // a fresh start.
        Run("click 384 360", "wait 0.5");
        Assert.NotNull(Find("LevelSelection(Clone)"));
        Assert.Null(Find("Helpdialog(Clone)"));
    }

    [Fact]
    public void OnAPhoneATapOnATileOpensTheHelpScreen()
    {
        Application.platform = RuntimePlatform.Android;
        Run("press Race", "wait 0.1");
        foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
        {
            // A tap on the first tile is fed as one frame with phase Began and then one with
            // Ended.
            Input.touches = new[] { new Touch { position = new Vector2(128, 360), phase = phase } };
            Run("wait 0.02");
        }
        Assert.NotNull(Find("Helpdialog(Clone)"));
    }

    [Fact]
    public void EscapeOnTheHelpScreenGoesBackToTheLevelSelection()
    {
        Run("press Race", "wait 0.1", "click 128 360", "wait 0.1");
        Assert.NotNull(Find("Helpdialog(Clone)"));
        Run("key Escape", "wait 0.1");
        Assert.Null(Find("Helpdialog(Clone)"));
        Assert.NotNull(Find("LevelSelection(Clone)"));
    }

    [Fact]
    public void TheHelpScreenStartsTheChosenLevelWithItsBackgroundAndSnow()
    {
        PlayerPrefs.SetString("Level", string.Join(",", System.Linq.Enumerable.Range(1, 30)));
        Restart(keepProgress: true);
        Run("press Race", "wait 0.1");
        // Four pages forward show levels 21 to 25, so the first tile is level 21.
        for (int page = 1; page <= 4; page++) Run("click 1216 72", "wait 0.6");
        Run("click 128 360", "click 640 360", "wait 0.5");
        Assert.NotNull(Find("Level21(Clone)"));
        Assert.Equal("bg4", Find("background").GetComponent<SpriteRenderer>().sprite.name);
        Assert.NotNull(Find("snow"));
    }
}
