/// <summary>
/// The GameConfig section farm_config; the client reads none of its fields.
/// </summary>
public class FarmConfig
{
}
