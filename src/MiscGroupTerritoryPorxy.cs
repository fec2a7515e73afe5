/// <summary>
/// The territory battle (Global.config.group_territory).
/// </summary>
public static class MiscGroupTerritoryPorxy
{
    /// <summary>
    /// The seconds between the score ticks of the territory's map; 0 for another map.
    /// </summary>
    public static int GetScoreTimeByID(int mapId)
    {
        return MiscDungeon.IsGroupTerritory(mapId) ? Global.config.group_territory.score_time : 0;
    }
}
