/// <summary>
/// The story dungeons.
/// </summary>
public static class MiscStoryProxy
{
    /// <summary>
    /// Whether the player is in the first dungeon of the story (kind "first_dungeon").
    /// </summary>
    public static bool IsFirstDungeon()
    {
        return MiscDungeon.IsKind(World.currentMapRefid, "first_dungeon");
    }
}
