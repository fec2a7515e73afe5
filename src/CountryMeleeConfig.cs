/// <summary>
/// The GameConfig section country_melee: the melee shop's goods and the extra awards of the first
/// camp and the first player.
/// </summary>
public class CountryMeleeConfig
{
    public CountryWarStoreConfig[] store { get; set; }
    public ItemsConfig[] first_country_award { get; set; }
    public ItemsConfig[] first_man_award { get; set; }
}
