/*
 * Checks that a game-over screen built with no panel logs an error as soon as AddComponent wakes
 * it; console output is captured to read that log.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Assets.Source.UI.Screens;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameOverScreenTests
{
    [Fact]
    public void AwakeLogsErrorWithoutPanel()
    {
        EngineHost.Reset();
        StringWriter log = new StringWriter();
        Console.SetOut(log);

        new GameObject("GameOverScreen").AddComponent<GameOverScreen>();

        Assert.Contains("Error: Game over panel is null", log.ToString());
    }
}
