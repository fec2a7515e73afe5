/// <summary>
/// One exchange: source items given for destination items.
/// </summary>
public class TimeLimitItemExchangeItem
{
    public int source_item_id { get; set; }
    public int source_item_count { get; set; }
    public int dest_item_id { get; set; }
    public int dest_item_count { get; set; }
}
