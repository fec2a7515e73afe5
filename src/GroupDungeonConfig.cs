/// <summary>
/// The GameConfig section group_dungeon_config: the group dungeon's goals.
/// </summary>
public class GroupDungeonConfig
{
    public GatherConfig[] GatItems { get; set; }
    public int killcount { get; set; }
}
