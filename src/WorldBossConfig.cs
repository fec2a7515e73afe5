/// <summary>
/// The GameConfig section world_boss.
/// </summary>
public class WorldBossConfig
{
    /// <summary>
    /// The role ids of the bosses; the first one is shown.
    /// </summary>
    public int[] RoleRefId { get; set; }
}
