/// <summary>
/// The GameConfig section online_arena.
/// </summary>
public class OnlineArenaConfig
{
    /// <summary>
    /// The seconds between two matchings.
    /// </summary>
    public int match_interval { get; set; }
}
