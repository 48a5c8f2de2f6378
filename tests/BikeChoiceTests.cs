/*
 * Drives the bike selection screen with drags: a leftward drag moves to the next bike, the choice
 * is saved under "bike", and a level then dresses the rider in that bike's sprites.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BikeChoiceTests : GameTest
{
    [Fact]
    public void SwipingLeftMovesToTheNextBikeWhichTheRiderThenWears()
    {
        // A rightward drag and a click on the first bike leave the index at 0, with nothing before
        // it.
        Run("press Bike", "down 300 300", "up 900 300", "click 600 300", "wait 1");
        Assert.Equal(0, Select_Bike_.currentIndex);
        Run("down 900 300", "up 300 300", "wait 1");
        Assert.Equal(1, Select_Bike_.currentIndex);
        Assert.InRange(Camera.main.transform.position.x, -10.4f, -10f);
        Assert.True(Find("bike2").transform.localScale.x > 1.1f);
        Run("press Select");
        Assert.Equal(1, PlayerPrefs.GetInt("bike"));
        StartLevel();
        // Bike 1's rider wears sprites 11 to 17, listed here from head to foot.
        Assert.Equal(new[] { "11", "12", "13", "14", "15", "16", "17" },
            new[] { "head", "chest", "arm", "hand", "body_down", "thai", "foot" }.Select(part => Find(part).GetComponent<SpriteRenderer>().sprite.name));
    }

    [Fact]
    public void SwipesStopAtTheFifthBike()
    {
        Run("press Bike");
        for (int swipe = 0; swipe < 5; swipe++) Run("down 900 300", "up 300 300", "wait 1");
        Assert.Equal(4, Select_Bike_.currentIndex);
        // The last bike is saved without pressing Select.
        Assert.Equal(4, PlayerPrefs.GetInt("bike"));
    }
}
