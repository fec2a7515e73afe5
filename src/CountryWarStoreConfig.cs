/// <summary>
/// A good of the war or melee shop: the item, how many, and its price in honour.
/// </summary>
public class CountryWarStoreConfig
{
    public int item_id { get; set; }
    public int count { get; set; }
    public int price { get; set; }
}
