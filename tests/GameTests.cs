/*
 * Tests load the game through Program.Load, press its buttons and tick its clock, then check
 * Program.Screen and the analytics and ad lines printed to the console.
 */
using System;
using System.IO;
using Xunit;

public class GameTests
{
    private readonly StringWriter output = new();

    public GameTests()
    {
        // xUnit builds a new instance per test, so each test reads only output written after its
        // own redirect.
        Console.SetOut(output);
    }

    [Fact]
    public void StartShowsMenuAndBanner()
    {
        Program.Load(GameController.LoadType.LOADING);
        Assert.Equal("Menu", Program.Screen);
        Assert.Equal("Analytics: Start\nAds: banner\n", output.ToString());
    }

    [Fact]
    public void PlayLoadingReturnsToMenu()
    {
        var game = Program.Load(GameController.LoadType.LOADING);
        game.OnPlay();
        Assert.Matches("^Load: Loading [0-8]%$", Program.Screen);
        Assert.EndsWith("Ads: interstitial\nAnalytics: Play\n", output.ToString());
        for (int second = 1; second <= 20; second++)
        {
            game.Tick(1);
            // Expects the load screen through tick four and the menu from tick five on.
            Assert.Equal(second >= 5, Program.Screen == "Menu");
        }
        Assert.Contains("Analytics: AdsShow", output.ToString());
    }

    [Fact]
    public void PlayConnectingCyclesDots()
    {
        var game = Program.Load(GameController.LoadType.CONNECTING);
        // Disabling ads after Load but before OnPlay is what keeps the interstitial out of the
        // output.
        game.ADS_ENABLE = false;
        game.OnPlay();
        foreach (var dots in new[] { ".", "..", "...", "." })
        {
            Assert.Equal("Load: Connecting" + dots, Program.Screen);
            game.Tick(1);
        }
        Assert.DoesNotContain("interstitial", output.ToString());
    }

    [Fact]
    public void QuitEndsTheApplication()
    {
        Program.Load(GameController.LoadType.LOADING).OnQuit();
        Assert.True(UnityEngine.Application.isQuitting);
    }
}
