/// <summary>
/// The GameConfig section time_limit_item_exchange.
/// </summary>
public class TimeLimitItemExchangeConfig
{
    public TimeLimitItemExchangeItem[] items { get; set; }
}
