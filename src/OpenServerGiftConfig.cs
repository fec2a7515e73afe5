/// <summary>
/// The GameConfig section open_server_gift: the seven days after the server opened.
/// </summary>
public class OpenServerGiftConfig
{
    /// <summary>
    /// The effect shown on the first item; empty for none.
    /// </summary>
    public string path { get; set; }
    public OpenServerGiftDayItem[] Days { get; set; }
}
