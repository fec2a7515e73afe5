/// <summary>
/// The online arena's waiting maps (kind "online_arena_match") and how often it matches
/// (Global.config.online_arena).
/// </summary>
public static class MiscOnlineArenaProxy
{
    public static bool IsMatchMap(int mapId)
    {
        return MiscDungeon.IsKind(mapId, "online_arena_match");
    }

    /// <summary>
    /// The seconds between two matchings.
    /// </summary>
    public static int GetMatchInterval()
    {
        return Global.config.online_arena.match_interval;
    }
}
