/// <summary>
/// The GameConfig section room_escape: the room escape's map and its levels.
/// </summary>
public class RoomEscapeConfig
{
    public int map_id { get; set; }
    public RoomEscapeLevelConfig[] levels { get; set; }
}
