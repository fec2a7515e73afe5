/// <summary>
/// One integral threshold of the pay-back integral.
/// </summary>
public class TLPayBackIntegralItem
{
    public int need_value { get; set; }
}
