/// <summary>
/// What a map is for, by its Kind in the map table.
/// </summary>
public static class MiscDungeon
{
    /// <summary>
    /// Whether the map is of that kind.
    /// </summary>
    public static bool IsKind(int mapId, string kind)
    {
        MapReference map = Global.mapr_mgr.GetReference(mapId);
        return map != null && map.Kind == kind;
    }

    public static bool IsWorldBoss(int mapId) { return IsKind(mapId, "world_boss"); }
    public static bool IsWarlords(int mapId) { return IsKind(mapId, "warlords"); }
    public static bool IsGroupTerritory(int mapId) { return IsKind(mapId, "group_territory"); }
    public static bool IsGroupDungeon(int mapId) { return IsKind(mapId, "group_dungeon"); }
    public static bool IsKingDefence(int mapId) { return IsKind(mapId, "king_defence"); }
    public static bool IsBattleField(int mapId) { return IsKind(mapId, "battlefield"); }
    public static bool IsOfflineArena(int mapId) { return IsKind(mapId, "offline_arena"); }
    public static bool IsCrossBattle(int mapId) { return IsKind(mapId, "cross_battle"); }
    /// <summary>
    /// A cross-server match map: the battle's or the 3v3 battle's.
    /// </summary>
    public static bool IsCrossBattleMatch(int mapId) { return IsKind(mapId, "cross_battle_match") || MiscCross3V3Proxy.IsMatchMap(mapId); }
    public static bool IsRidingDungeon(int mapId) { return MiscRidingProxy.IsRidingDungeon(mapId); }
    public static bool IsRoomEscape(int mapId) { return MiscRoomEscapeProxy.IsRoomEscapeDungeon(mapId); }

    public static bool IsReadyBattleField()
    {
        return IsKind(World.currentMapRefid, "ready_battlefield");
    }

    /// <summary>
    /// Whether the map hides the quest tracker.
    /// </summary>
    public static bool IsDungeonHideTraskTrace(int mapId)
    {
        MapReference map = Global.mapr_mgr.GetReference(mapId);
        return map != null && map.HideTrace;
    }
}
