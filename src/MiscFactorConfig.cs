/// <summary>
/// The GameConfig section misc_factor; the client reads none of its fields.
/// </summary>
public class MiscFactorConfig
{
}
