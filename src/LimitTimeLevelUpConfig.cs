/// <summary>
/// The GameConfig section limit_time_levelup; the client reads none of its fields.
/// </summary>
public class LimitTimeLevelUpConfig
{
}
