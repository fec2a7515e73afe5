/// <summary>
/// The GameConfig section vip_reward_config; the client reads none of its fields.
/// </summary>
public class VipConfig
{
}
