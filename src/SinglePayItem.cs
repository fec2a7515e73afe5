/// <summary>
/// One tier of the single-payment rewards.
/// </summary>
public class SinglePayItem
{
    public int amount { get; set; }
    public ItemsConfig[] items { get; set; }
}
