using System;
using System.IO;
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using Xunit;

// The engine, PlayerPrefs and StaticScript are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example host as a new program run would, then drives it with typed commands.
/// </summary>
public abstract class HostTest {
    readonly StringWriter output = new StringWriter();

    protected HostTest() {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        FB.IsInitialized = false;
        StaticScript.privevioGames = 1;
        StaticScript.triggerChecker = true;
        StaticScript.GameOver = StaticScript.Attacked = false;
        StaticScript.LevelSelected = StaticScript.deerCount = StaticScript.headShoot = StaticScript.deerCountToView = 0;
        AudioListener.volume = Time.timeScale = 1;
        Host.Start();
    }

    /// <summary>What the commands print; the first call also returns what the start printed.</summary>
    protected string Run(params string[] commands) {
        foreach (var command in commands) Host.Run(command);
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    protected static int Count(string text, string line) => text.Split('\n').Count(l => l.TrimEnd() == line);

    protected static void InOrder(string text, params string[] lines) {
        int at = 0;
        foreach (var line in lines) {
            at = text.IndexOf(line + Environment.NewLine, at, StringComparison.Ordinal);
            Assert.True(at >= 0, "missing, or out of order: " + line + "\n" + text);
        }
    }
}
