/*
 * Runs the game in a console until Engine.hasQuit. After setting the platform and switches and
 * building the scene, each pass presses every queued name that parses as a KeyCode, logs the
 * others, and steps once. A background thread queues trimmed input lines, so a blocking read never
 * stalls the loop.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using UnityEngine;

//宿主：设置、场景、逐帧运行直到退出；输入的按键名作为按键
public static class Program {

    public static void Main(string[] args) {
        Run(Console.In, args.Length > 0 ? args[0] : "http://127.0.0.1:8085", args.Length > 1 ? args[1] : string.Empty);
    }

    public static void Run(TextReader keys, string serverUrl, string switches) {
        Application.platform = RuntimePlatform.Android;
        AndroidJavaObject.switches = switches;
        Scene.Build(serverUrl);
        ConcurrentQueue<string> typed = new ConcurrentQueue<string>();
        new Thread(() => {
            for (string line; (line = keys.ReadLine()) != null; ) {
                typed.Enqueue(line.Trim());
            }
        }) { IsBackground = true }.Start();
        while (!Engine.hasQuit) {
            string name;
            KeyCode key;
            while (typed.TryDequeue(out name)) {
                if (Enum.TryParse(name, out key)) {
                    Engine.PressKey(key);
                } else {
                    Debug.Log("Unknown key: " + name);
                }
            }
            Engine.Step(1f / 30);
            // Sleeping 33 ms after each 1/30 s step paces the loop near 30 passes a second.
            Thread.Sleep(33);
        }
    }
}
