/*
 * Drives the example through Program.Run as typed console commands would, and checks the returned
 * screen text. The constructor calls Program.Open, which reloads the menu and resets the static
 * timers, so each test starts from the menu. The Run helper keeps only the screen after its last
 * command.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
    public JobTests() => Program.Open();

    /// <summary>
    /// Aggregate discards each earlier screen and returns just the last.
    /// </summary>
    static string Run(params string[] lines) => lines.Aggregate("", (screen, line) => Program.Run(line));

    [Fact]
    public void MenuPlayAndExit()
    {
        Assert.StartsWith("Game", Run("play"));
        // Open returns to the menu scene, so exit reaches the menu's script.
        Program.Open();
        Run("exit");
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void AxesPushTheBall() =>
        Assert.Contains("ball <0.39999998, 0, -0.39999998>", Run("play", "axis Horizontal 1", "axis Vertical -1", "wait 0.04"));

    [Fact]
    public void ClockWallHitsAndWarning()
    {
        Assert.Contains("r = 1, g = 1, b = 1", Run("play", "wait 1", "hit Box"));
        Assert.DoesNotContain("r = 1, g = 1, b = 1", Run("hit Wall"));
        Assert.Contains("Time left:1:05", Run("wait 44"));
        Assert.Contains("Hurry up! Color { r = 0", Run("wait 44"));
        Assert.Contains("Hurry up! Color { r = 1", Run("wait 0.02", "hit Wall"));
        Assert.Equal(20, colour.timer);
        Assert.DoesNotContain("Hurry", Run("wait 0.5"));
        Assert.Contains("Hurry", Run("wait 0.5"));
        Assert.StartsWith("Menu", Run("wait 20"));
        Assert.Contains("Time left:1:59", Run("play", "wait 1"));
    }

    [Fact]
    public void GoalAndWinnerCountdown()
    {
        Assert.StartsWith("Game", Run("play", "enter start"));
        for (int round = 0; round < 2; round++)
        {
            Assert.Contains("Time left:1:59", Run("wait 1"));
            Assert.StartsWith("winner", Run("enter dest"));
            Assert.Contains("Time left:0:04", Run("wait 0.02"));
            Assert.StartsWith("Menu", Run("wait 4"));
            Run("play");
        }
    }

    [Fact]
    public void LeavingStartAndWelcomeCountdown()
    {
        Assert.StartsWith("Game", Run("play", "wait 10", "leave dest"));
        Assert.StartsWith("welcome", Run("leave start", "wait 4.02", "leave start"));
        Assert.StartsWith("start", Run("wait 4.02"));
        Assert.Contains("Time left:1:49", Run("wait 0.02"));
    }
}
