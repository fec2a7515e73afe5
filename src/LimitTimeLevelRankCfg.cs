/// <summary>
/// The GameConfig section limit_time_levelrank; the client reads none of its fields.
/// </summary>
public class LimitTimeLevelRankCfg
{
}
