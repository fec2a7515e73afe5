/// <summary>
/// The GameConfig section month_sign_config; the client reads none of its fields.
/// </summary>
public class MonthSignConfig
{
}
