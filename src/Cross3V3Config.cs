/// <summary>
/// The GameConfig section cross_3v3_config; the client reads none of its fields.
/// </summary>
public class Cross3V3Config
{
}
