/// <summary>
/// The GameConfig section limit_time_multi; the client reads none of its fields.
/// </summary>
public class LimitTimeMultiConfig
{
}
