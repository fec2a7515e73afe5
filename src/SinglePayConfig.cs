/// <summary>
/// The GameConfig section single_pay: rewards for one payment of an amount.
/// </summary>
public class SinglePayConfig
{
    public SinglePayItem[] items { get; set; }
}
