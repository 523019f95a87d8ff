/*
 * Checks the main menu from a fresh start: what opening it prints, the settings and sound buttons,
 * the sensitivity cycle, the link, ad and exit buttons, and the game's reaction to Facebook
 * covering it. Each Run returns only what was printed since the last call, so an empty Run() first
 * discards the start's output.
 */
using Facebook.Unity;
using UnityEngine;
using Xunit;

public class MenuTests : HostTest {

    [Fact]
    public void MainMenuOpens() {
        // The start frame plus 145 frames is 2.92 s: the previous-games panel is still shown, and
        // it is hidden once five more frames pass 3 s.
        string opened = Run("wait 2.9");
        InOrder(opened, "scene 0", "facebook initialised", "facebook app activated", "banner ad shown", "shown privevioGames", "sensitivityText: 1 x");
        Assert.DoesNotContain("hidden privevioGames", opened);
        Assert.Equal(1f, PlayerPrefs.GetFloat("Sensitivity"));
        Assert.Contains("hidden privevioGames", Run("wait 0.1"));
    }

    [Fact]
    public void LaterMenuLoadOnlyActivatesAndSkipsThePanel() {
        Run();
        // The reopened menu is expected to show the cross when it finds the volume already at 0.
        AudioListener.volume = 0;
        string text = Run("load 0", "wait 1");
        InOrder(text, "scene 0", "facebook app activated", "banner ad shown", "shown cross");
        Assert.DoesNotContain("facebook initialised", text);
        Assert.DoesNotContain("privevioGames", text);
    }

    [Fact]
    public void SettingsOpenCloseAndSound() {
        Run();
        InOrder(Run("click onClickSettings", "click onClickSoundOff"), "sound buttonClick", "shown settingsDetail", "shown cross");
        Assert.Equal(0, AudioListener.volume);
        InOrder(Run("click onClickSoundOn", "click onClickCross"), "hidden cross", "hidden settingsDetail");
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void SensitivityCyclesAndWraps() {
        Run();
        // Three clicks step the label 1 x → 2 x → 3 x → 4 x; the fourth wraps it back to 1 x and
        // stores 1 again.
        InOrder(Run("click onClickSensitivity", "click onClickSensitivity", "click onClickSensitivity"), "sensitivityText: 2 x", "sensitivityText: 3 x", "sensitivityText: 4 x");
        Assert.Equal(1.5f, PlayerPrefs.GetFloat("Sensitivity"));
        Assert.Contains("sensitivityText: 1 x", Run("click onClickSensitivity"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("Sensitivity"));
    }

    [Theory]
    [InlineData(1.15f, "sensitivityText: 2 x")]
    [InlineData(1.3f, "sensitivityText: 3 x")]
    [InlineData(1.5f, "sensitivityText: 4 x")]
    [InlineData(2f, null)]
    public void StoredSensitivityShowsItsText(float stored, string text) {
        Run();
        PlayerPrefs.SetFloat("Sensitivity", stored);
        // A stored value of 1.15, 1.3 or 1.5 picks its label on load; 2 matches none of them, so
        // neither the load nor a click prints a label and the stored 2 is kept.
        string opened = Run("load 0", "wait 0.1");
        if (text != null) Assert.Contains(text, opened);
        else {
            Assert.DoesNotContain("sensitivityText", opened + Run("click onClickSensitivity"));
            Assert.Equal(stored, PlayerPrefs.GetFloat("Sensitivity"));
        }
    }

    [Fact]
    public void LinksPlayAdAndExit() {
        Run();
        Assert.Contains("open https://www.facebook.com/ExampleHuntingGame/", Run("click onClickFacebook"));
        Assert.Contains("interstitial ad shown", Run("click ADmob"));
        Assert.Contains("quit", Run("click onClickExit"));
        Assert.True(Engine.quit);
        Assert.Contains("scene 1", Run("click onClickPlay"));
    }

    [Fact]
    public void FacebookCoveringStopsTime() {
        Run();
        // "facebook hide" calls the kept delegate with false, since only "show" passes true.
        Assert.Contains("time scale 0", Run("facebook hide"));
        Assert.Contains("time scale 1", Run("facebook show"));
        Assert.Equal(1, Time.timeScale);
    }
}
