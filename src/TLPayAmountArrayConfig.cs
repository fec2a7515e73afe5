/// <summary>
/// The GameConfig sections tl_pay_amount and tl_pay_amount_n1: accumulated pay tiers.
/// </summary>
public class TLPayAmountArrayConfig
{
    public TLPayAmountConfig[] config { get; set; }
}
