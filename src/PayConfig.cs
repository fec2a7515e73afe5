/// <summary>
/// The GameConfig section pay: the top-up items, the reward tiers of the total paid, and the gold
/// paid that each VIP level needs.
/// </summary>
public class PayConfig
{
    public PayAmountConfig[] charge { get; set; }
    public PayAwardConfig[] award { get; set; }

    /// <summary>
    /// Entry i is the gold paid in all that VIP level i + 1 needs.
    /// </summary>
    public int[] vip_values { get; set; }
}
