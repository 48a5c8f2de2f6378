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
        TakeOutput();
        Run("key Escape", "wait 0.1");
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(Find("Pause"));
        Assert.Contains("banner shown", TakeOutput());
    }

    [Fact]
    public void ReplayStartsTheLevelAgainTwoSecondsLaterAndMenuGoesBackToTheMenu()
    {
        StartLevel();
        Run("down 1000 300", "wait 1", "up 1000 300", "click 1216 648", "press Replay", "wait 1.9");
        Assert.Null(Find("Level1(Clone)"));
        Run("wait 0.2");
        Assert.Equal(-18f, Find("bike").transform.position.x);
        Run("click 1216 648", "press Menu", "wait 0.1");
        Assert.NotNull(Find("Main dialog"));
    }
}
