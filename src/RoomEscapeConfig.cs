/// <summary>
/// The GameConfig section room_escape; the client reads none of its fields.
/// </summary>
public class RoomEscapeConfig
{
}
