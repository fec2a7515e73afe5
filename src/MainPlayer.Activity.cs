/*
 * Keeps the auto-fight and auto-path flags, each set through a method that also raises its event
 * with the new value. It also sends the activity entry requests by message name. Once registered,
 * the Arrived handler turns auto-path off.
 */
using System;
using GameMessageDefine_SC;

/// <summary>
/// The main player's entries into the activities, and moving and fighting by itself.
/// </summary>
public partial class MainPlayer
{
    public static event Action<bool> OnEvent_AutoFight;
    public static event Action<bool> OnEvent_AutoPath;

    public bool IsAutoFighting;
    public bool IsAutoPathFinding;

    public void SetAutoFight(bool on)
    {
        IsAutoFighting = on;
        Fire(OnEvent_AutoFight, on);
    }

    public void SetAutoPath(bool on)
    {
        IsAutoPathFinding = on;
        Fire(OnEvent_AutoPath, on);
    }

    public void EnterWorldBoss() { Send("EnterWorldBoss"); }
    public void RequestPalaceTreasure() { Send("RequestPalaceTreasure"); }
    public void RequestWarlordData() { Send("RequestWarlordData"); }
    public void EnterGroupDungeon() { Send("EnterGroupDungeon"); }
    public void EnterBorrowArrow() { Send("EnterBorrowArrow"); }
    public void RequestGroupTerritoryInfo() { Send("RequestGroupTerritoryInfo"); }

    private static void RegisterActivityHandlers()
    {
        // Going through SetAutoPath rather than the field means OnEvent_AutoPath listeners hear of
        // the stop.
        MessageHandlers.Register("Arrived", m => Instance.SetAutoPath(false));
    }
}
