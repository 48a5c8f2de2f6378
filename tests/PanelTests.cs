/*
 * Checks the level-complete and level-failed panels: the level number they show after Continue and
 * Replay, and the trophies earned from coins and time.
 */
using Xunit;

public class PanelTests : GameTest
{
    [Fact]
    public void EachPanelShowsTheLevelJustPlayed()
    {
        StartLevel();
        Finish();
        Run("press Continue", "wait 2.5");
        Finish();
        Assert.Equal("Level: 2", Text("level", "Level complete"));
        Run("press Menu", "wait 0.1", "press Race", "wait 0.1");
        Assert.Equal(on, Trophies(1));
        Assert.Equal(on, Trophies(2));
        Run("click 128 360", "click 640 360", "wait 0.5");
        Crash();
        Run("press Replay", "wait 2.5");
        Finish();
        Run("press Continue", "wait 2.5");
        Crash();
        // The failed panel writes "Level 2" where the complete panel writes "Level: 2".
        Assert.Equal("Level 2", Text("level", "Level failed"));
    }

    [Fact]
    public void TrophiesFollowTheCoinsAndTheTime()
    {
        StartLevel();
        Run("down 1000 300", "wait 4", "up 1000 300");
        StaticVariables.second = 30;
        Run("wait 2");
        Assert.Equal(new[] { "trophy on", "trophy on", "trophy off" }, PanelTrophies());
        Run("press Replay", "wait 2.5", "down 1000 300", "wait 4", "up 1000 300");
        StaticVariables.bounceCounter = 3;
        Run("wait 2");
        Assert.Equal(new[] { "trophy on", "trophy off", "trophy off" }, PanelTrophies());
        // Three coins give a bonus of 300, 100 for each coin.
        Assert.Equal("300", Text("coin bonus"));
        // The one-trophy result replaces the two trophies earned on the run before.
        Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("1"));
    }
}
