/*
 * Loads the gameplay scene before each test, then drives it with shoot and wait commands, checking
 * the printed lines, the agents' speeds and the shared StaticScript counters. Each shot reaches
 * the scripts as trigger messages sent from Host.Shoot, and a wait of s seconds runs s × 50
 * frames.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : HostTest {

    public GameplayTests() { Run("load 2"); }

    static NavMeshAgent Agent(string name) => GameObject.Find(name).GetComponent<NavMeshAgent>();

    [Fact]
    public void ShotCountsOnceThenLocksForOneSecond() {
        Assert.Equal(1, Count(Run("shoot 1 head"), "HeadShot"));
        // Right after the first hit, Run returns only the echoed command, so this second shot
        // prints nothing and deerCount stays at the -1 left by the first.
        Assert.Equal("> shoot 2 body", Run("shoot 2 body").Trim());
        Assert.Equal(-1, StaticScript.deerCount);
        Assert.Contains("BodyShot", Run("wait 1", "shoot 2 body"));
    }

    [Theory]
    [InlineData("head", 1)]
    [InlineData("body", 0)]
    public void ShotKillsTheLion(string part, int headShots) {
        InOrder(Run("shoot 1 " + part), "vibrate", "sound Lion1 die", "shown Lion1 " + part + " blood", "Lion1 plays death");
        Assert.Equal(0, Agent("Lion1").speed);
        Assert.Equal(-1, StaticScript.deerCount);
        Assert.Equal(headShots, StaticScript.headShoot);
        Assert.Equal(1, StaticScript.deerCountToView);
        Assert.Contains("hidden Lion1 " + part + " blood", Run("wait 1"));
        Assert.DoesNotContain("Lion1 plays death", Run("shoot 1 " + part));
        Assert.Equal(-1, StaticScript.deerCount);
        // Since the first shot, 1 + 50 + 1 + 145 = 197 frames (3.94 s) have run, and Find still
        // sees the lion; five frames later it is hidden and Find skips it.
        Run("wait 2.9");
        Assert.NotNull(GameObject.Find("Lion1"));
        Assert.Contains("hidden Lion1", Run("wait 0.1"));
        Assert.Null(GameObject.Find("Lion1"));
    }

    [Fact]
    public void LionLeftAloneRunsAndAttacksOnce() {
        var lion = Agent("Lion1");
        // 13 s is 650 frames. The distance of 3 checked below is the AttackingDistance that Scenes
        // gives each lion.
        InOrder(Run("wait 13"), "Lion1 blends run", "Lion1 plays jumpAttack", "sound Lion1 roar", "Lion1 blends bite");
        Assert.Equal(3.5f, lion.speed);
        Assert.True(lion.remainingDistance <= 3);
        Assert.True(StaticScript.Attacked);
        Assert.DoesNotContain("Lion1 plays jumpAttack", Run("wait 2"));
    }

    [Fact]
    public void ShotLionNeitherRunsNorBites() {
        var lion2 = Agent("Lion2");
        Run("shoot 2 body");
        Assert.DoesNotContain("Lion2 blends run", Run("wait 4"));
        Assert.Equal(0, lion2.speed);
        // With the load, shot and 4 s wait, this brings the scene to 616 frames, about 12.3 s:
        // past the time Lion1 attacks.
        string text = Run("wait 8.3");
        Assert.Contains("Lion1 plays jumpAttack", text);
        Assert.DoesNotContain("bite", text);
        Assert.DoesNotContain("bite", Run("shoot 1 head", "wait 1"));
        Assert.False(StaticScript.Attacked);
    }

    [Fact]
    public void OtherAnimalRunsAndComesNearOnce() {
        var animal = Agent("Animal");
        Assert.Contains("Animal blends run", Run("wait 2"));
        Assert.Equal(5, animal.speed);
        // After 1 + 100 + 245 frames (6.92 s) nothing has printed "inside" yet; three seconds more
        // bring it exactly once.
        Assert.Equal(0, Count(Run("wait 4.9"), "inside"));
        Assert.Equal(1, Count(Run("wait 3"), "inside"));
        Assert.True(animal.remainingDistance <= 2.2);
    }
}
