/// <summary>
/// The cross-server 3v3 battle's waiting maps (kind "cross3v3_match").
/// </summary>
public static class MiscCross3V3Proxy
{
    public static bool IsMatchMap(int mapId)
    {
        return MiscDungeon.IsKind(mapId, "cross3v3_match");
    }
}
