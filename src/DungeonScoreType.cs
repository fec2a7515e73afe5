/// <summary>
/// 副本评分类型
/// </summary>
public class DungeonScoreType
{
    /// <summary>
    /// The codes run from 0 to 12 without gaps, with 0 kept for the total and not for a single
    /// criterion, so a table indexed by code needs 13 slots.
    /// </summary>
    public const int TOTAL = 0;
    public const int PLAYER_DIE_COUNT = 1;
    public const int USE_TIME = 2;
    public const int TRIGGE_TRIP = 3;
    public const int USE_ITEM = 4;
    public const int KILL_NPC = 5;
    public const int COLLECT_ITEM = 6;
    public const int KILL_BOSS = 7;
    public const int USE_SKILL = 8;
    public const int NOT_USE_ITEM = 9;
    public const int ESCORT_NPC = 10;
    public const int PERFORMANCE = 11;
    public const int PLAYER_COUNT = 12;
}
