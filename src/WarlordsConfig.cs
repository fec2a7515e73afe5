/// <summary>
/// The GameConfig section warlords_config; the client reads none of its fields.
/// </summary>
public class WarlordsConfig
{
}
