/// <summary>
/// The Ares tower's levels (the maps of kind "ares_tower").
/// </summary>
public static class MiscAresTowerProxy
{
    public static bool IsAresTowerDungeon(int mapId)
    {
        return MiscDungeon.IsKind(mapId, "ares_tower");
    }
}
