/// <summary>
/// The GameConfig section offline_arena; the client reads none of its fields.
/// </summary>
public class OfflineArenaConfig
{
}
