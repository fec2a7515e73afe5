/// <summary>
/// The two reward items shown for one sword pool mode.
/// </summary>
public class SwordPoolRewardConfig
{
    public int item_id1 { get; set; }
    public int item_id2 { get; set; }
}
