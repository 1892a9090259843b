/*
 * Tests the game's start path. Program.Run reads key names from a reader and runs frames until
 * Escape quits through the phone. The other tests check how processes are created from prefabs and
 * how ConnectController starts with and without a connection.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public async Task StartRunsFramesUntilEscapeQuitsThroughThePhone()
    {
        // Run executes on a worker with a 20-second limit, so a loop that never quits fails the
        // test instead of hanging it.
        await Task.Run(() => Program.Run(new StringReader("Escape\n"), ServerUrl, "0,0,1")).WaitAsync(TimeSpan.FromSeconds(20));
        string printed = TakePrinted();
        Assert.True(Engine.hasQuit);
        Assert.Equal(ServerUrl + "/JallenixGame/user/%s.do", Contant.URL_BASE);
        Assert.Equal(1, MarketingController.Instance.isOn[2]);
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, GameSystemController.Instance.uid);
        Assert.Contains("Phone: exitWithUI", printed);
    }

    [Fact]
    public void ProcessIsMadeFromItsPrefabAndDestroyedByTheNextState()
    {
        Build();
        ProcessController process = main.ProcessControllerMemory;
        Assert.Equal(0, process.ProcessStateMemory);
        process.CreateProcessByProcessPrefabName("Process");
        ProcessBase created = GameObject.Find("Process(Clone)").GetComponent<ProcessBase>();
        Assert.Same(main, created.m_mainController);
        // Setting state 1 and stepping one frame destroys the process made from the prefab. A
        // destroyed Unity object compares equal to null.
        process.SetProcess(1);
        Step(1);
        Assert.Equal(1, process.ProcessStateMemory);
        Assert.True(created == null);
    }

    [Fact]
    public void ConnectionPointsContantAtTheServerAndPrintsTheSavedBean()
    {
        GameBean.nickName = "bear";
        Build(start: false);
        main.GameDataControllerMemory.localDataController.SaveLocalBean();
        // With the connection on, the start frame points Contant back at ServerUrl even after this
        // setURL, and it prints the saved bean.
        Contant.setURL("http://elsewhere");
        Step(1);
        Assert.Same(main.GetComponent<ConnectController>(), ConnectController.Instance);
        Assert.Equal(ServerUrl + "/zbRank/user/%s.do", Contant.URL_ZBS);
        Assert.Contains("\"nickName\":\"bear\"", TakePrinted());
    }

    [Fact]
    public void WithoutConnectionOnlyTheInstanceIsSet()
    {
        Build(start: false);
        // With isConnect false, the URLs keep the host set here and the connect sequence does not
        // print its end line.
        main.isConnect = false;
        Contant.setURL("http://elsewhere");
        Step(1);
        Assert.Same(main.GetComponent<ConnectController>(), ConnectController.Instance);
        Assert.Equal("http://elsewhere/zbRank/user/%s.do", Contant.URL_ZBS);
        Assert.DoesNotContain("ConnectController END", TakePrinted());
    }
}
