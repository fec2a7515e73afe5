/// <summary>
/// The GameConfig section limit_time_fightvalue; the client reads none of its fields.
/// </summary>
public class LimitTimeFightValueConfig
{
}
