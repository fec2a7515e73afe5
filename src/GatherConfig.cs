/// <summary>
/// A goal of the group dungeon: gather so many of a map object.
/// </summary>
public class GatherConfig
{
    public int id { get; set; }
    public int count { get; set; }
}
