/// <summary>
/// The GameConfig section star_cirt_config; the client reads none of its fields.
/// </summary>
public class StarCritConfig
{
}
