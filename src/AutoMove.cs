using MsgPacket;

/// <summary>
/// Moves the main player by itself: to a place, to an NPC, or fighting the monsters around a place.
/// The server moves the player and tells when it has arrived.
/// </summary>
public static class AutoMove
{
    private static void MoveTo(int mapId, float x, float z)
    {
        using (Request request = new Request("MoveTo"))
        {
            request.Set("map", mapId).Set("x", (int)x).Set("z", (int)z).Send();
        }
    }

    public static void Goto(float x, float z, int mapId, bool autoFight)
    {
        MainPlayer.Instance.SetAutoFight(autoFight);
        MainPlayer.Instance.SetAutoPath(true);
        MoveTo(mapId, x, z);
    }

    /// <summary>
    /// Walks to a place on this map and stops fighting.
    /// </summary>
    public static void GotoGround(float x, float z)
    {
        MainPlayer.Instance.SetAutoFight(false);
        MoveTo(World.currentMapRefid, x, z);
    }

    public static void Goto_AutoKillMonster(float x, float z, int mapId)
    {
        MainPlayer.Instance.SetAutoFight(true);
        MoveTo(mapId, x, z);
    }

    /// <summary>
    /// Walks to the NPC that offers the chat of this type.
    /// </summary>
    public static void GotoNpcByChatType(int chatType)
    {
        MainPlayer.Instance.SetAutoPath(true);
        using (Request request = new Request("MoveToNpc"))
        {
            request.Set("chatType", chatType).Send();
        }
    }

    public static void GotoNpc(int npcId)
    {
        MainPlayer.Instance.SetAutoPath(true);
        using (Request request = new Request("MoveToNpc"))
        {
            request.Set("npc", npcId).Send();
        }
    }
}
