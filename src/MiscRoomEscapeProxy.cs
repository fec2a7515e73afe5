/// <summary>
/// The room escape (Global.config.room_escape), by level: level n is the n-th level's entry.
/// </summary>
public static class MiscRoomEscapeProxy
{
    private static RoomEscapeLevelConfig GetLevel(int level)
    {
        RoomEscapeLevelConfig[] levels = Global.config.room_escape.levels;
        return levels != null && level >= 0 && level < levels.Length ? levels[level] : null;
    }

    public static int MapID()
    {
        return Global.config.room_escape.map_id;
    }

    public static bool IsRoomEscapeDungeon(int mapId)
    {
        return mapId == MapID();
    }

    /// <summary>
    /// The award of the level; null past the last level.
    /// </summary>
    public static ItemsConfig[] GetItemAward(int level)
    {
        RoomEscapeLevelConfig config = GetLevel(level);
        return config == null ? null : config.award;
    }

    public static int GetWipCost(int level)
    {
        RoomEscapeLevelConfig config = GetLevel(level);
        return config == null ? 0 : config.wipe_cost;
    }

    public static int GetCountDownSec(int level)
    {
        RoomEscapeLevelConfig config = GetLevel(level);
        return config == null ? 0 : config.count_down;
    }
}
