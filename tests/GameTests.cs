/*
 * Checks level browsing, rules, level loading and closing, and the shake effect by loading the
 * scene and reading what the engine prints or sets. Console output goes to a buffer so tests can
 * match printed lines such as played clips, vibration and stopped sounds.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    private readonly StringWriter output = new StringWriter();
    private readonly SelectLevel select;
    private readonly GameScript game;

    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts from a freshly loaded scene
    /// and an empty output buffer.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(output);
        Program.LoadScene();
        select = SelectLevel.Instance;
        game = GameScript.Instance;
    }

    private void AssertShownLevel(int index)
    {
        // Passes only when the level at index is active and every other level is hidden.
        for (int i = 0; i < select.levels.Length; i++)
            Assert.Equal(i == index, select.levels[i].activeSelf);
    }

    [Fact]
    public void BrowsingWrapsBothWays()
    {
        AssertShownLevel(0);
        select.SwitchLeft();
        // With three levels, moving left from the first wraps to index 2.
        AssertShownLevel(2);
        select.SwitchRight();
        AssertShownLevel(0);
    }

    [Fact]
    public void OpenRulesShowsRules()
    {
        select.OpenRules();
        Assert.True(select.rulesContainer.activeSelf);
        Assert.False(select.levelSelectContainer.activeSelf);
    }

    [Fact]
    public void LoadLevelShowsTheShownLevelsItem()
    {
        select.SwitchRight();
        select.LoadLevel();
        Assert.False(select.levelSelectContainer.activeSelf);
        Assert.True(select.gameContainer.activeSelf);
        Assert.True(game.items[1].activeSelf);
    }

    [Fact]
    public void CloseLevelReturnsToLevelSelect()
    {
        select.LoadLevel();
        game.CloseLevel();
        Assert.Contains("Sound stopped", output.ToString());
        Assert.True(select.levelSelectContainer.activeSelf);
        Assert.False(game.items[0].activeSelf);
    }

    private string Frame(float x, float deltaTime)
    {
        // Clearing first makes the returned text hold only what this single Update printed.
        output.GetStringBuilder().Clear();
        Input.acceleration = new Vector3(x, 0, -1);
        Time.deltaTime = deltaTime;
        GameEffect.Instance.SendMessage("Update");
        return output.ToString();
    }

    [Fact]
    public void ShakePlaysAClipThenPauses()
    {
        Assert.Equal("", Frame(0.5f, 0.1f));
        Assert.Matches("^Played Clip [12]\\s+Vibrated\\s+$", Frame(3, 0.1f));
        Assert.Equal("", Frame(3, 0.1f));
        Assert.Equal("", Frame(0, 1f));
        Assert.StartsWith("Played Clip", Frame(3, 1f));
    }
}
