/// <summary>
/// The GameConfig section online_arena; the client reads none of its fields.
/// </summary>
public class OnlineArenaConfig
{
}
