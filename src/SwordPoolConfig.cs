/// <summary>
/// The GameConfig section sword_pool_config: the four modes of the sword pool.
/// </summary>
public class SwordPoolConfig
{
    public SwordPoolMapConfig[] maps { get; set; }
    public SwordPoolRewardConfig[] reward { get; set; }
}
