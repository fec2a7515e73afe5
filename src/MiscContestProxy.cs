/// <summary>
/// The imperial contest's maps: the first round's (kind "contest_first") and the second's
/// (kind "contest_second").
/// </summary>
public static class MiscContestProxy
{
    public static bool IsContestFirstDungeon(int mapId)
    {
        return MiscDungeon.IsKind(mapId, "contest_first");
    }

    public static bool IsContestSecondDungeon(int mapId)
    {
        return MiscDungeon.IsKind(mapId, "contest_second");
    }

    public static bool IsContestDungeon(int mapId)
    {
        return IsContestFirstDungeon(mapId) || IsContestSecondDungeon(mapId);
    }
}
