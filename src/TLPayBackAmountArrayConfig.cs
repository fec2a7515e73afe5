/// <summary>
/// The GameConfig section tl_pay_backamount: the pay-back tiers.
/// </summary>
public class TLPayBackAmountArrayConfig
{
    public TLPayBackAmountConfig[] config { get; set; }
}
