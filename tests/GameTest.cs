/*
 * Shared base for the game's xunit tests. A static constructor starts one local GameServer that
 * every test class uses, and each test gets its console output captured and a fresh persistent
 * data folder. Build assembles the scene against that server, Step advances the engine, and
 * Dispose restores the console and resets the engine and the phone stubs. Parallel runs are turned
 * off because the tests share static game and console state.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using LitJson;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected static readonly string FilesFolder = Directory.CreateTempSubdirectory().FullName;
    protected static readonly string ServerUrl;
    readonly TextWriter m_console = Console.Out;
    readonly StringWriter m_printed = new StringWriter();
    protected BearMainController main;

    static GameTest()
    {
        // Binding to port 0 lets the OS choose a free loopback port, and the listener is stopped
        // so that GameServer can bind the same port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        GameServer.Start(port, FilesFolder, "1,2,3");
        ServerUrl = "http://127.0.0.1:" + port;
    }

    protected GameTest()
    {
        Console.SetOut(m_printed);
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
    }

    protected void Build(RuntimePlatform platform = RuntimePlatform.LinuxPlayer, bool start = true)
    {
        Application.platform = platform;
        main = Scene.Build(ServerUrl);
        if (start)
            Step(1);
    }

    protected static void Step(int frames, float deltaTime = 0.1f)
    {
        for (int i = 0; i < frames; i++)
            Engine.Step(deltaTime);
    }

    protected string TakePrinted()
    {
        string printed = m_printed.ToString();
        // Clearing the buffer means each call returns only what was printed since the previous
        // call.
        m_printed.GetStringBuilder().Clear();
        return printed;
    }

    protected static JsonData Sent(string answer, string game, string api)
    {
        // The server's answer holds game, api and an inner json string; the route must match
        // before the inner payload is parsed and returned.
        JsonData data = JsonMapper.ToObject(answer);
        Assert.Equal(game + "/" + api, data["game"] + "/" + data["api"]);
        return JsonMapper.ToObject((string)data["json"]);
    }

    public void Dispose()
    {
        Console.SetOut(m_console);
        Engine.Clear();
        AndroidJavaObject.paid = false;
        AndroidJavaObject.switches = string.Empty;
    }
}
