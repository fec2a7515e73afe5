using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// The game as the host starts it: the game server stand-in with the shipped reply script, a first
/// scene with GameManager, and frames run until the player is in the game.
/// </summary>
public static class Game
{
    public static GameServer Server;
    static readonly string Script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "replies.json"));

    /// <summary>Starts a fresh scene and logs in; the server answers from the shipped script.</summary>
    public static void Start()
    {
        if (Server == null)
        {
            ServerSetting.Load();
            Server = new GameServer(ServerSetting.Current.port, Script);
            Server.Start();
        }
        Server.SetScript(Script);
        UnityEngine.Debug.quiet = true;
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "client-tests-" + Process.GetCurrentProcess().Id);
        Player.Reset();
        XYTime.DeltaOfServerAndClient = 0;
        MainPlayer.Instance.SetAutoFight(false);
        MainPlayer.Instance.SetAutoPath(false);
        GameManager.isInGame = false;
        new GameObject("MainCamera", typeof(Camera)).tag = "MainCamera";
        new GameObject("GameManager", typeof(GameManager));
        Until(() => GameManager.isInGame && MianFaceUI.instance_ != null);
        // The login opens the server announcement shortly after; the player closes it.
        Until(() => WindowControl.CheckWindowShow((int)WindowControl.Win_ID.ServerAnnouncedUI));
        Send(UnityEngine.Object.FindObjectOfType<ServerAnnouncedUI>(), "Close");
        lock (Server.Received) Server.Received.Clear();
        Pump();
    }

    /// <summary>Runs frames until the condition holds; fails after five seconds.</summary>
    public static void Until(Func<bool> condition)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.ElapsedMilliseconds < 5000, "timed out");
            Player.RunFrame(1f / 30f);
            Thread.Sleep(2);
        }
    }

    /// <summary>Runs frames for a while, so that requests are answered and pushes arrive.</summary>
    public static void Pump(int ms = 150)
    {
        var clock = Stopwatch.StartNew();
        while (clock.ElapsedMilliseconds < ms)
        {
            Player.RunFrame(1f / 60f);
            Thread.Sleep(5);
        }
    }

    /// <summary>Game seconds pass, as many frames as that takes.</summary>
    public static void Seconds(float seconds)
    {
        for (float t = 0; t < seconds; t += 1f / 30f) Player.RunFrame(1f / 30f);
    }

    /// <summary>Sends a frame from the server and lets it arrive.</summary>
    public static void Push(string json)
    {
        Server.Push(json.Replace('\'', '"'));
        Pump();
    }

    /// <summary>The requests of this id that the server received, as JSON.</summary>
    public static List<string> Sent(string id)
    {
        lock (Server.Received) return Server.Received.Where(f => f.Contains("\"id\":\"" + id + "\"")).ToList();
    }

    /// <summary>A field of a request, as text.</summary>
    public static string Field(string json, string key)
    {
        LitJson.JsonData value = LitJson.JsonMapper.ToObject(json)[key];
        return value.IsString ? (string)value : value.ToJson();
    }

    public static T Open<T>(GameObject window) where T : Component
    {
        Assert.NotNull(window);
        return window.GetComponent<T>();
    }

    /// <summary>Instantiates a panel under the UI root, as the host's load does.</summary>
    public static T Load<T>() where T : Component
    {
        GameObject go = NGUITools.AddChild(WindowControl.UIRoot, (GameObject)Resources.Load(typeof(T).Name));
        Pump(50);
        return go.GetComponent<T>();
    }

    public static void Send(Component target, string method, object arg = null)
    {
        target.gameObject.SendMessage(method, arg, SendMessageOptions.RequireReceiver);
    }

    /// <summary>The text of the prompt line now.</summary>
    public static string Prompt
    {
        get
        {
            GameMessgeUI ui = UnityEngine.Object.FindObjectOfType<GameMessgeUI>();
            return ui == null || !ui.promptLabel.gameObject.activeSelf ? string.Empty : ui.promptLabel.text;
        }
    }

    public static CommonMsgBoxUI Box
    {
        get { return UnityEngine.Object.FindObjectsOfType<CommonMsgBoxUI>().LastOrDefault(); }
    }

    public static string Text(int code, params object[] args)
    {
        return ErrorCodes.GetTextFormat(code, args);
    }

    public static void NoErrors()
    {
        Assert.True(Player.Errors.Count == 0, string.Join("\n", Player.Errors.Select(e => e.ToString())));
    }
}
