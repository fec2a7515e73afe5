/// <summary>
/// The GameConfig section wing_config; the client reads none of its fields.
/// </summary>
public class WingConfig
{
}
