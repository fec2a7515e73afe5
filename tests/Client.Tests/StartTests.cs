/*
 * Checks sign-in and entry into the first map, base-property change handlers, logging out, and a
 * separate host process that runs the game from console commands. Each test first brings the game
 * up with Game.Start.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void GameSignsInLogsInAndEntersTheMapTheServerNames()
    {
        Game.Start();
        // Game.Start must leave a platform token beginning with "lb-token-" and put the player in
        // city map 1.
        Assert.StartsWith("lb-token-", GamePL.platform.GetParamString("token"));
        Assert.Equal("player1", MainPlayer.Instance.Account);
        Assert.Equal("刘备", MainPlayer.Instance.Name);
        Assert.Equal(35, MainPlayer.Instance.Level);
        Assert.Equal(1, World.currentMapRefid);
        Assert.True(World.IsCity());
        Assert.Equal("刘备", MianFaceUI.instance_.MpName.text);
        Assert.Equal("洛阳", MianFaceUI.instance_.MapName.text);
        Assert.NotNull(World.GetRoleObject(MainPlayer.Instance.Sn));
        Game.NoErrors();
    }

    [Fact]
    public void PropertyPushReachesTheRegisteredHandlersWithTheOldValue()
    {
        Game.Start();
        object old = null;
        int calls = 0;
        // The handler records the value it receives and counts its calls. It is registered for
        // property types 67 and 74.
        Action<ClientRole, int, object> handler = (role, type, value) => { old = value; calls++; };
        MainPlayer.Instance.RegBasePropertyHandler(handler, 67, 74);
        Game.Push("{'id':'Property','sn':1,'type':67,'value':100}");
        // The handler gets the previous value, 3600, while GetBaseProperty already returns the new
        // value, 100.
        Assert.Equal(3600, old);
        Assert.Equal(100, MainPlayer.Instance.GetBaseProperty(67));
        // Unregistering a lambda that was never registered must leave the real handler in place
        // and must not throw.
        MainPlayer.Instance.UnregBasePropertyHandler((role, type, value) => { }, 67);
        MainPlayer.Instance.UnregBasePropertyHandler(handler, 67, 74);
        Game.Push("{'id':'Property','sn':1,'type':67,'value':200}");
        // After the real handler is removed, the push of 200 still updates the property but must
        // not call the handler, so calls stays at 1.
        Assert.Equal(1, calls);
        Assert.Equal(200, MainPlayer.Instance.GetBaseProperty(67));
    }

    [Fact]
    public void LogOutClearsTheParametersAndLeavesTheGame()
    {
        Game.Start();
        GamePL.platform.LogOut();
        Assert.Null(GamePL.platform.GetParamString("token"));
        Assert.False(GameManager.isInGame);
        Assert.False(XYGame.NetClient.Connected);
    }

    [Fact]
    public void HostStartsTheGameAndShowsTheScene()
    {
        Game.Start();
        // The host runs UnityPlayer.dll under dotnet. Redirecting its streams requires
        // UseShellExecute to be false.
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "UnityPlayer.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        using (Process host = Process.Start(start))
        {
            // The host reads one command per line on standard input: wait, print the name label's
            // state, then quit.
            host.StandardInput.WriteLine("wait 3");
            host.StandardInput.WriteLine("show UIRoot/MianFaceUI/MpName");
            host.StandardInput.WriteLine("quit");
            // Reading all output before WaitForExit keeps a full output pipe from blocking the
            // child. The wait gives up after 30 seconds.
            string output = host.StandardOutput.ReadToEnd();
            Assert.True(host.WaitForExit(30000));
            Assert.Equal(0, host.ExitCode);
            Assert.Contains("UIRoot/MianFaceUI/MpName label=\"刘备\"", output);
        }
    }
}
