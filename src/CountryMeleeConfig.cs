/// <summary>
/// The GameConfig section country_melee; the client reads none of its fields.
/// </summary>
public class CountryMeleeConfig
{
}
