/// <summary>
/// An office of the country: its name, the title shown over its holder, whether it is the king's,
/// and the items its holder may claim each day.
/// </summary>
public class CountryOfficeConfig
{
    public int id { get; set; }
    public string name { get; set; }
    public string head { get; set; }
    public bool king { get; set; }
    public ItemsConfig[] award { get; set; }
}
