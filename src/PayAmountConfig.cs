/// <summary>
/// One top-up item: its price, the gold it gives, whether it can be bought once only or is the
/// month card, and its product id at each sign-in service's store.
/// </summary>
public class PayAmountConfig
{
    public int RMB { get; set; }
    public int gold { get; set; }
    public bool onlyone { get; set; }
    public bool monthcard { get; set; }
    public PayProductId[] product_ids { get; set; }
}
