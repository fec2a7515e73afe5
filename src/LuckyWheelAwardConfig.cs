/// <summary>
/// The GameConfig section lucky_wheel_config; the client reads none of its fields.
/// </summary>
public class LuckyWheelAwardConfig
{
}
