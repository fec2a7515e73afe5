/// <summary>
/// One pay-back tier: the pay total needed and the gold given back.
/// </summary>
public class TLPayBackAmountConfig
{
    public int value { get; set; }
    public int amount { get; set; }
}
