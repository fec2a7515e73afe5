/// <summary>
/// The GameConfig section task_market_reward_config; the client reads none of its fields.
/// </summary>
public class TaskMarketRewardConfig
{
}
