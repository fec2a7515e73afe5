/// <summary>
/// One accumulated pay tier.
/// </summary>
public class TLPayAmountConfig
{
    public int value { get; set; }
    public string tip { get; set; }
    public ItemsConfig[] award { get; set; }
}
