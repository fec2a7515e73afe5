/// <summary>
/// The map of one sword pool mode and its sweep cost.
/// </summary>
public class SwordPoolMapConfig
{
    public int map_id { get; set; }
    public int wipe_cost { get; set; }
}
