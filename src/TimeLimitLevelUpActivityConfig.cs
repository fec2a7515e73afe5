/// <summary>
/// The GameConfig section tl_levelup; the client reads none of its fields.
/// </summary>
public class TimeLimitLevelUpActivityConfig
{
}
