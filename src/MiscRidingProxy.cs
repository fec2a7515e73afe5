/// <summary>
/// The riding dungeons (the maps of kind "riding"), where a revive costs more with each death
/// (Global.config.riding_alone).
/// </summary>
public static class MiscRidingProxy
{
    public static bool IsRidingDungeon(int mapId)
    {
        return MiscDungeon.IsKind(mapId, "riding");
    }

    public static int GetReliveCost(int deathCount)
    {
        int[] costs = Global.config.riding_alone.relive_costs;
        return costs[deathCount < costs.Length ? deathCount : costs.Length - 1];
    }
}
