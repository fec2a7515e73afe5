/// <summary>
/// The GameConfig section country_war: the war shop's goods.
/// </summary>
public class CountryWarConfig
{
    public CountryWarStoreConfig[] store { get; set; }
}
