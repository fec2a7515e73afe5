using System;
using GameMessageDefine_SC;
using MsgPacket;

/// <summary>
/// The main player's dungeons and deaths: entering, sweeping and leaving dungeons, and reviving.
/// The server's death push opens the revive dialog that the map has.
/// </summary>
public partial class MainPlayer
{
    public static event Action<bool> OnEvent_MainPlayerDeadStateChanged;

    /// <summary>
    /// The player's deaths in the current dungeon.
    /// </summary>
    public int DeathCount;

    public void EnterDungeon(int mapId, int x)
    {
        using (Request request = new Request("EnterDungeon"))
        {
            request.Set("map", mapId).Set("x", x).Send();
        }
    }

    public void WipeDungeon(int mapId, int times)
    {
        using (Request request = new Request("WipeDungeon"))
        {
            request.Set("map", mapId).Set("times", times).Send();
        }
    }

    public void ExitDungeon() { Send("ExitDungeon"); }
    public void ReliveSitu() { Send("ReliveSitu"); }
    public void ReliveOnTown() { Send("ReliveOnTown"); }
    public void RequestRoomEscapseRank() { Send("RequestRoomEscapseRank"); }

    /// <summary>
    /// Asks the player to confirm spending gold; the callback hears the button pressed.
    /// </summary>
    public void CostAmountReconfirm(string title, int cost, Action<CommonMsgBoxUI.CommonMsg> callback)
    {
        CommonMsgBoxUI.CreateCommonMsgBox(callback, title, ErrorCodes.GetTextFormat(ErrorCodes.COMMON_COST_AMOUNT_RECONFIRM, cost),
            ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
    }

    private static void OnDead(LitJson.JsonData m)
    {
        ClientRole role = World.GetRole((int)m["sn"]);
        if (role == null)
        {
            return;
        }
        bool dead = (bool)m["dead"];
        role.StateDead = dead;
        if (role != Instance)
        {
            return;
        }
        if (m.Keys.Contains("deathCount"))
        {
            Instance.DeathCount = (int)m["deathCount"];
        }
        if (OnEvent_MainPlayerDeadStateChanged != null)
        {
            OnEvent_MainPlayerDeadStateChanged(dead);
        }
        if (!dead)
        {
            return;
        }
        if (World.IsCountryMelee())
        {
            ReliveDialogImmediate.OpenUI();
        }
        else if (World.IsDungeon())
        {
            ReliveDialog.openReliveDialog((bool)m["town"] ? DeadType.DeadType_TwoOption : DeadType.DeadType_OneOption);
        }
    }

    private static void RegisterDungeonHandlers()
    {
        MessageHandlers.Register("Dead", OnDead);
    }
}
