// Runs the game as the example joins it: the game server stand-in on a free loopback port, the
// example's scenes, and its typed commands, with what they print captured.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestGame
{
    static GameServer.Server server;
    public static string ServerUrl;

    static void StartServer()
    {
        if (server != null) return;
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = new GameServer.Server(null);
        server.Start(port);
        ServerUrl = "http://127.0.0.1:" + port + "/";
    }

    /// <summary>A fresh engine with the login scene loaded for that player (a new account per name).</summary>
    public static void Begin(string player)
    {
        StartServer();
        Host.Reset();
        GoogleMobileAds.Api.RewardBasedVideoAd.ResetForTest(); // a new process has no handlers of earlier scenes
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", ServerUrl);
        Environment.SetEnvironmentVariable("PLAYER_NAME", player);
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", player);
        Game.Begin();
    }

    /// <summary>Signs in from the login scene and waits until the game scene has loaded the progress.</summary>
    public static void Login(string player)
    {
        Begin(player);
        Run("click UI/ButtonLogin LoginBtn", "wait 3");
        Assert.True(GameManager.Instance != null && GameManager.Instance.NetworkLoadCompleteChk, "the game scene did not load the progress");
    }

    /// <summary>Runs typed commands and returns what they printed.</summary>
    public static string Run(params string[] lines)
    {
        StringWriter output = new StringWriter();
        foreach (string line in lines) Game.RunCommand(line, output);
        return output.ToString();
    }

    /// <summary>Everything the program writes to the console (Debug.Log, OpenURL) while the action runs.</summary>
    public static string Console(Action action)
    {
        TextWriter previous = System.Console.Out;
        StringWriter captured = new StringWriter();
        System.Console.SetOut(captured);
        try { action(); }
        finally { System.Console.SetOut(previous); }
        return captured.ToString();
    }
}
