/*
 * Drives the game only through Example.Step and checks the one-line reports it returns. Each test
 * first destroys every live object, kept ones included, resets the quit count, time scale and
 * volume, and loads the title scene; Play then feeds its lines in order and returns only the last
 * report.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static int quits;

    /// <summary>
    /// Hooked once per run, so quits counts Application.Quit calls since the last reset.
    /// </summary>
    static GameTests() => Application.quitting += () => quits++;

    public GameTests()
    {
        // LoadScene alone would keep objects marked by DontDestroyOnLoad, so they are destroyed
        // here first.
        System.Array.ForEach(Object.FindObjectsOfType<GameObject>(), Object.Destroy);
        (quits, Time.timeScale, AudioListener.volume) = (0, 1, 1);
        Example.Begin();
    }

    /// <summary>
    /// Each step's report replaces the last; no lines give an empty string.
    /// </summary>
    static string Play(params string[] lines) => lines.Aggregate("", (screen, line) => Example.Step(line));

    [Fact]
    public void TitleButtons()
    {
        Play("click EndGame");
        Assert.Equal(1, quits);
        Assert.StartsWith("scene=Settings 1 ", Play("click Credit"));
        Assert.StartsWith("scene=TitleScene ", Play("click start"));
        Assert.StartsWith("scene=Settings ", Play("click goToSettings"));
        Assert.StartsWith("scene=3 ", Play("click startScreen", "click startScreenGotoGame"));
    }

    [Fact]
    public void SettingsBackButton()
    {
        Assert.StartsWith("scene=TitleScene ", Play("click goToSettings", "click startScreen"));
    }

    [Fact]
    public void VolumeFollowsTheSliderAfterLoads()
    {
        Assert.Contains(" volume=0.3", Play("click goToSettings", "click startScreen", "click startScreenGotoGame", "slide 0.3"));
    }

    [Fact]
    public void ExactlyTenOfEachWinsAndTheManagerLivesOn()
    {
        Assert.StartsWith("scene=3 ", Play("click startScreenGotoGame", "parts 11 10 11"));
        Assert.StartsWith("scene=YouWin ", Play("parts 10 10 11"));
        Assert.StartsWith("scene=TitleScene ", Play("click start"));
        // Lay adds a GameManager on every load of 3, so the next Single holds only if the game
        // keeps just one of the two.
        Assert.Equal(30, Assert.Single(Object.FindObjectsOfType<GameManager>()).totalParts);
        Play("click startScreenGotoGame");
        Assert.Single(Object.FindObjectsOfType<GameManager>());
    }

    [Fact]
    public void HudShowsTheCounts()
    {
        var screen = Play("click startScreenGotoGame", "parts 3 4 6");
        Assert.Contains(" left=3/10 right=4/10 thrust=5/10 ", screen);
        Assert.EndsWith(" objective=Objective: collect more wings", screen);
    }

    [Fact]
    public void BulletsHurtNuggetsHealOthersDoNothing()
    {
        // One bullet takes 100 to 95; two nuggets then give 105 while the bar shows 100, and the
        // Wall changes nothing.
        Assert.Contains(" health=95 bar=95 ", Play("click startScreenGotoGame", "hit EnemyBullet"));
        Assert.Contains(" health=105 bar=100 ", Play("hit Health Nugget", "hit Health Nugget", "hit Wall"));
        Assert.Equal(105, GameManager.instance.playerHealth);
    }

    [Fact]
    public void NoHealthLoses()
    {
        // At 5 per bullet, 20 hits take 100 health to 0.
        Assert.StartsWith("scene=Lose ", Play(Enumerable.Repeat("hit EnemyBullet", 20).Prepend("click startScreenGotoGame").ToArray()));
    }

    [Fact]
    public void PauseAlternatesAndItsButtonsLeave()
    {
        Assert.Matches("timeScale=1 .* pauseMenu=False ", Play("click startScreenGotoGame", "click PauseGame"));
        Assert.Matches("timeScale=0 .* pauseMenu=True ", Play("click PauseGame"));
        Assert.StartsWith("scene=TitleScene timeScale=1 ", Play("click startScreen"));
        Play("click startScreenGotoGame", "click EndGame");
        Assert.Equal(1, quits);
    }

    [Fact]
    public void EnemyPartsLosePhysicsUntilRetagged()
    {
        // The enemy part's physics change during the first frame and return once its tag is no
        // longer EnemyPart.
        Assert.Contains(" kinematic=True collisions=False ", Play("click startScreenGotoGame"));
        Assert.Contains(" kinematic=False collisions=True ", Play("tag Untagged"));
    }

    [Fact]
    public void BulletsGoOnCollisionOrOutOfView()
    {
        // Two fired bullets plus the one made by hit: the hit one is expected to go, leaving 2.
        Assert.Contains(" bullets=2 ", Play("click startScreenGotoGame", "fire", "fire", "hit EnemyBullet"));
        Assert.Contains(" bullets=0 ", Play("miss"));
    }
}
