/// <summary>
/// The GameConfig section military_order_config; the client reads none of its fields.
/// </summary>
public class MilitaryOrderConfig
{
}
