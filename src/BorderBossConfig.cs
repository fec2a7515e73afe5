/// <summary>
/// The GameConfig section borderboss_config; the client reads none of its fields.
/// </summary>
public class BorderBossConfig
{
}
