/*
 * Rides the first level: holding the right half of the screen drives forward, collecting coins and
 * moving the camera and clock, releasing lets the bike roll, the finish scores the run and unlocks
 * level 2, and holding the left half backs into the wall and fails the level.
 */
using UnityEngine;
using Xunit;

public class RidingTests : GameTest
{
    [Fact]
    public void PressingTheRightHalfRidesCollectsCoinsAndReleasingLetsTheBikeRoll()
    {
        StartLevel();
        Run("down 1000 300", "wait 2");
        // The bike starts at x = -18, so passing -12 shows it moved forward.
        Assert.True(Find("bike").transform.position.x > -12f);
        Assert.Equal(Find("bike").transform.position.x, Camera.main.transform.position.x, 0.2f);
        Assert.StartsWith("00:01:", Text("time"));
        Assert.True(StaticVariables.bounceCounter >= 5);
        // The counter pads to two digits, so 7 coins show as 07.
        Assert.Equal(StaticVariables.bounceCounter.ToString("00"), Text("coins"));
        Assert.True(Find("front tire").GetComponents<AudioSource>()[0].isPlaying);
        Run("up 1000 300", "wait 1");
        float speed = Find("bike").GetComponent<Rigidbody2D>().velocity.x;
        Assert.InRange(speed, 5f, 5.6f);
    }

    [Fact]
    public void RidingToTheFinishStopsTheBikeScoresAndOpensTheNextLevel()
    {
        StartLevel();
        Run("down 1000 300", "wait 4.5");
        Assert.True(Find("front tire").transform.position.x > 2f);
        Assert.Equal(0f, Find("bike").GetComponent<Rigidbody2D>().velocity.x);
        Run("up 1000 300", "wait 1.6");
        Assert.Equal("Level: 1", Text("level", "Level complete"));
        Assert.Equal(1000 - StaticVariables.second, int.Parse(Text("time score")));
        Assert.Equal("1300", Text("coin bonus"));
        // The total is the time score plus the coin bonus; after 20 seconds that is 980 + 1300 =
        // 2280.
        Assert.Equal(2300 - StaticVariables.second, int.Parse(Text("total")));
        Assert.Equal(on, PanelTrophies());
        Run("press Menu", "wait 0.1", "press Race", "wait 0.1");
        Assert.Equal("2", Find("number", "level2").GetComponent<GUIText>().text);
        Assert.Null(Find("lock", "level2"));
    }

    [Fact]
    public void RidingBackIntoTheWallCrashesTheRiderAndFailsTheLevel()
    {
        StartLevel();
        Run("down 100 300", "wait 1");
        Assert.True(StaticVariables.isBikeBlast);
        Assert.Null(Find("pause"));
        Run("wait 1.5");
        // The failed panel is not up 2.5 seconds after the press, but it is by 2.9.
        Assert.Null(Find("Level failed"));
        Run("wait 0.4");
        Assert.Equal("Level 1", Text("level", "Level failed"));
        Assert.Equal(38, Find("level", "Level failed").GetComponent<UnityEngine.UI.Text>().fontSize);
    }
}
