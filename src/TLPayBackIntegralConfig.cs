/// <summary>
/// The GameConfig section tl_payback_integral.
/// </summary>
public class TLPayBackIntegralConfig
{
    public TLPayBackIntegralItem[] config { get; set; }
}
