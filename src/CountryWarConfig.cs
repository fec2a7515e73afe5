/// <summary>
/// The GameConfig section country_war; the client reads none of its fields.
/// </summary>
public class CountryWarConfig
{
}
