/// <summary>
/// The GameConfig section elite_dungeon; the client reads none of its fields.
/// </summary>
public class EliteDungeonConfig
{
}
