/*
 * Presses each main-menu button and checks its dialog, web addresses or quit, and shows that the
 * sound choice survives a restart.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuButtonsOpenTheirDialogsAddressesAndQuit()
    {
        Run("press Bike");
        Assert.NotNull(Find("Bike selection"));
        Assert.Null(Find("Main dialog"));
        Run("press Select", "press About");
        Assert.Contains(Engine.labels, label => label.Contains("e-mail"));
        Run("press Close");
        Assert.Null(Find("About dialog"));
        Assert.Empty(Engine.labels);
        Run("press Rate", "press More");
        // Rate and More each open one https address.
        Assert.Equal(2, Regex.Matches(TakeOutput(), "OpenURL https://").Count);
        Run("press Exit", "press No");
        Assert.Null(Find("Exit dialog"));
        // Escape on the main menu reloads scene 0 rather than quitting.
        Run("key Escape");
        Assert.Contains("LoadLevel 0", TakeOutput());
        Run("press Exit", "press Yes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void SoundChoiceIsSavedAndReadBackAtTheNextStart()
    {
        Run("click 1216 648");
        Assert.Equal("sound off", Texture(Find("sound")));
        // Turning the sound off also sets isPause, and turning it back on clears it.
        Assert.True(StaticVariables.isPause);
        Restart(keepProgress: true);
        Run("wait 0.1");
        Assert.Equal("sound off", Texture(Find("sound")));
        Run("click 1216 648");
        Assert.Equal("sound on", Texture(Find("sound")));
        Assert.False(StaticVariables.isPause);
    }
}
