/// <summary>
/// One reward tier of the total paid: the total and the items it gives.
/// </summary>
public class PayAwardConfig
{
    public int amount { get; set; }
    public ItemsConfig[] items { get; set; }
}
