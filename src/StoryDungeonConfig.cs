/// <summary>
/// The GameConfig section story_dungeon; the client reads none of its fields.
/// </summary>
public class StoryDungeonConfig
{
}
