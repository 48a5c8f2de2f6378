/*
 * Follows the ad messages printed along one session: a banner on the menu, an interstitial at the
 * level selection, the banner hidden and shown again around the pause, and a video ad after a
 * crash.
 */
using Xunit;

public class AdsTests : GameTest
{
    [Fact]
    public void BannerShowsOnMenusAndPauseHidesWhenRidingAndAVideoEndsALevel()
    {
        Assert.Contains("banner shown", TakeOutput());
        Run("press Race", "wait 1");
        Assert.Contains("interstitial shown", TakeOutput());
        Run("click 128 360");
        // Any interstitial message is dropped first, so the banner being hidden has to be the last
        // thing printed after the tile click.
        Assert.EndsWith("banner hidden", TakeOutput().Replace("interstitial shown", "").Trim());
        Run("click 640 360", "wait 0.5", "click 1216 648");
        Assert.Contains("banner shown", TakeOutput());
        Run("press Resume");
        Assert.Contains("banner hidden", TakeOutput());
        Crash();
        Assert.Contains("video ad shown", TakeOutput());
    }
}
