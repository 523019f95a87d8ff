/*
 * Checks the level selection and game-over screens: which locks and panels each opens with for
 * given saved values and StaticScript fields, and where their buttons lead.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : HostTest {

    [Fact]
    public void LevelSelectionUnlocksUpToLevelPlusOne() {
        PlayerPrefs.SetInt("Level", 3);
        // With Level 3 saved, locks 1 to 4 are hidden, while Lock5 stays active and Find still
        // returns it.
        InOrder(Run("click onClickPlay"), "scene 1", "banner ad shown", "hidden Lock1", "hidden Lock4");
        Assert.NotNull(GameObject.Find("Lock5"));
    }

    [Fact]
    public void LevelButtonLoadsGameplayAndBackLoadsMenu() {
        Run("click onClickPlay");
        InOrder(Run("click onClick7"), "interstitial ad shown", "sound buttonClick", "shown LoadingScreen", "scene 2");
        Assert.Equal(7, StaticScript.LevelSelected);
        Run("load 1");
        Assert.Contains("scene 0", Run("click onClickBack"));
    }

    [Theory]
    [InlineData(true, 5, 0, "gameOver")]
    [InlineData(false, 29, 0, "RateUsScreen levelCleared")]
    [InlineData(false, 30, 0, "RateUsScreen allLevelsCleared")]
    [InlineData(false, 31, 0, "RateUsScreen")]
    [InlineData(false, 5, 1, "levelCleared")]
    public void GameOverShowsThePanelItsStateAsksFor(bool gameOver, int level, int rateUs, string shown) {
        StaticScript.GameOver = gameOver;
        StaticScript.LevelSelected = level;
        PlayerPrefs.SetInt("RateUs", rateUs);
        Assert.Contains("banner ad shown", Run("load 3"));
        foreach (var panel in new[] { "gameOver", "RateUsScreen", "levelCleared", "allLevelsCleared" }) {
            // Padding with spaces makes a panel match only a whole name in the space-separated
            // list; a hidden panel gives null from Find.
            Assert.Equal((" " + shown + " ").Contains(" " + panel + " "), GameObject.Find(panel) != null);
        }
    }

    [Fact]
    public void GameOverNextAndRateUs() {
        StaticScript.LevelSelected = 4;
        Run("load 3");
        InOrder(Run("click onClickRateUsYes"), "hidden RateUsScreen", "open market://details?id=com.example.hunting.game");
        Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
        // Next moves from level 4 to 5 before loading gameplay.
        InOrder(Run("click onClickNext"), "interstitial ad shown", "shown LoadingScreen", "scene 2");
        Assert.Equal(5, StaticScript.LevelSelected);
    }
}
