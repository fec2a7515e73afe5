/// <summary>
/// The GameConfig section limit_time_gift; the client reads none of its fields.
/// </summary>
public class LimitTimeGiftConfig
{
}
