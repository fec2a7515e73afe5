// The host: the engine's part of a Unity player and no more. It makes the first scene's object with
// the game's start (GameManager), runs frames in real time (30 a second), and reads commands, one a
// line, from standard input so that a person or a script can use the game (see Commands).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public static class Program
{
    const float FrameTime = 1f / 30f;

    public static int Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--data") Application.persistentDataPath = args[i + 1];
        Scene.Start();
        var lines = new BlockingCollection<string>();
        var reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true };
        reader.Start();

        var commands = new Commands();
        var clock = Stopwatch.StartNew();
        double nextFrame = 0;
        while (true)
        {
            if (clock.Elapsed.TotalSeconds >= commands.busyUntil)
            {
                string line;
                if (lines.TryTake(out line))
                {
                    if (!commands.Run(line.Trim(), clock.Elapsed.TotalSeconds)) return 0;
                }
                else if (lines.IsCompleted) return 0;
            }
            double now = clock.Elapsed.TotalSeconds;
            if (now < nextFrame)
            {
                Thread.Sleep(Math.Max(1, (int)((nextFrame - now) * 1000)));
                continue;
            }
            nextFrame += FrameTime;
            Player.RunFrame(FrameTime);
        }
    }
}
