/// <summary>
/// The reward of a day of the month sign.
/// </summary>
public class MonthDaySignReward
{
    public int item_id { get; set; }
    public int item_count { get; set; }
}
