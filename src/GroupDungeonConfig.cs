/// <summary>
/// The GameConfig section group_dungeon_config; the client reads none of its fields.
/// </summary>
public class GroupDungeonConfig
{
}
