/// <summary>
/// One day of the server-open gift.
/// </summary>
public class OpenServerGiftDayItem
{
    public ItemsConfig[] Items { get; set; }
}
