/// <summary>
/// A level of the room escape: the award of reaching it, the gold to sweep to it, and its seconds.
/// </summary>
public class RoomEscapeLevelConfig
{
    public ItemsConfig[] award { get; set; }
    public int wipe_cost { get; set; }
    public int count_down { get; set; }
}
